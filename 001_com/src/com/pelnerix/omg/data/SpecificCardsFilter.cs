/*
 * A TradingCardsFilter subtype holding one TradingCardId.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SpecificCardsFilter")]
    public class SpecificCardsFilter : TradingCardsFilter
    {
        /// <summary>
        /// The EditionClass attribute names TradingCardSelectorGUI for this field. Without
        /// arguments the field keeps its default value.
        /// </summary>
        [EditionClass("TradingCardSelectorGUI")]
        private TradingCardId m_tradingCardId;

        public SpecificCardsFilter()
        {
        }

        public SpecificCardsFilter(TradingCardId tradingCardId)
        {
            m_tradingCardId = tradingCardId;
        }

        public TradingCardId TradingCardId
        {
            get
            {
                return m_tradingCardId;
            }
            set
            {
                m_tradingCardId = value;
            }
        }
    }
}
