/*
 * Reward item naming a single card back by id; unlike the booster reward it has no quantity.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CardBacksRewardItem")]
    public class CardBacksRewardItemData : AbstractRewardItemData
    {
        [EditionClass("CardBackSelectorGUI")]
        private CardBackId m_backUID;


        /// <summary>
        /// The id stays at its default until it is set through BackUID.
        /// </summary>
        public CardBacksRewardItemData()
        {
        }

        //Create a reward item for a card back
        public CardBacksRewardItemData(CardBackId backUID)
        {
            m_backUID = backUID;
        }

        public CardBackId BackUID { get => m_backUID; set => m_backUID = value; }
    }
}
