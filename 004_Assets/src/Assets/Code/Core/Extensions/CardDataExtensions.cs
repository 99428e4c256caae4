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
    }
}
