/*
 * Dynamic value described as the current life of the secondary target. It holds no parameters.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("SecondaryTargetCurrentLife")]
    [Description("Current life of the secondary target")]
    public class SecondaryTargetCurrentLifeValue : DynamicValue
    {
    }

}
