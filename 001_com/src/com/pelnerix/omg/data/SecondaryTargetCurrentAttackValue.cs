/*
 * Dynamic value described as the current attack of the secondary target. It holds no parameters.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("SecondaryTargetCurrentAttack")]
    [Description("Current attack of the secondary target")]
    public class SecondaryTargetCurrentAttackValue : DynamicValue
    {
    }
}
