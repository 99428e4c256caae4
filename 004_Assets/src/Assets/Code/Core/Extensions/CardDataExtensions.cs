using com.pelnerix.omg.data;

namespace Assets.Code.Core.Extensions
{
    public static class CardDataExtensions
    {
        /// <summary>
        /// False for a summon that has no movement points by nature; its card shows "-".
        /// </summary>
        public static bool HasMovement(this SummonCardData card)
        {
            return card.Properties == null || !card.Properties.Contains(SummonProperty.NoMovementPoints);
        }

        /// <summary>
        /// True when the card has a capacity or a linked card capacity to show in a tooltip.
        /// </summary>
        public static bool HasCapacities(this CardDataAsset card)
        {
            return (card.Capacities != null && card.Capacities.Count > 0) || card.LinkedCardCapacityDico.Count > 0;
        }
    }
}
