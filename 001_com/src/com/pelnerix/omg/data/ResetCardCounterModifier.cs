/*
 * Card-counter modifier described as resetting the counter to its initial value. It adds no fields
 * to its base.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Reset le compteur de la carte à sa valeur initiale")]
    [EditionName("ResetCardCounterModifier")]
    public class ResetCardCounterModifier : CardCounterModifier
    {

    }
}
