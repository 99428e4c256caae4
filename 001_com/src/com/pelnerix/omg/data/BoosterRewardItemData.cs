/*
 * Reward item naming one booster id and a quantity, with an editor attribute on the id field.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("BoosterRewardItem")]
    public class BoosterRewardItemData : AbstractRewardItemData
    {
        [EditionClass("BoosterSelectorGUI")]
        private BoosterId m_boosterId;
        /// <summary>
        /// Quantity defaults to 1 under the parameterless constructor; the other constructor and
        /// the setter store any value, including zero or negative ones.
        /// </summary>
        private int m_quantity = 1;

        public BoosterRewardItemData()
        {
        }

        public BoosterRewardItemData(BoosterId boosterId, int quantity)
        {
            m_boosterId = boosterId;
            m_quantity = quantity;
        }

        public BoosterId BoosterId { get => m_boosterId; set => m_boosterId = value; }
        public int Quantity { get => m_quantity; set => m_quantity = value; }
    }
}
