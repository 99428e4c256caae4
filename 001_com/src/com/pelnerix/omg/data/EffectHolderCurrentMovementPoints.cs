/*
 * A DynamicValue subtype with no fields, so its type alone identifies the value; the Description
 * attribute supplies its display text.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Movement points of the effect holder")]
    [EditionName("EffectHolderCurrentMovementPoints")]
    public class EffectHolderCurrentMovementPoints : DynamicValue
    {
        public EffectHolderCurrentMovementPoints()
        {
        }
    }
}
