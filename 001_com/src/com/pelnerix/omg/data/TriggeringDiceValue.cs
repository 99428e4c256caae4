/*
 * Dynamic value with no settings, described as the value of the triggering dice; its type alone
 * identifies it.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Value of the triggering dice")]
    [EditionName("TriggeringDice")]
    public class TriggeringDiceValue : DynamicValue
    {

        public TriggeringDiceValue()
        {
        }
    }
}
