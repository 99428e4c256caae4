/*
 * A SummonCardFilter that names one specific card through a single settable TradingCardId.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SpecificSummonCardFilter")]
    public class SpecificSummonCardFilter : SummonCardFilter
    {
        /// <summary>
        /// The EditionClass attribute names a selector GUI for this field; the parameterless
        /// constructor leaves the id at its default.
        /// </summary>
        [EditionClass("SummonTradingCardSelectorGUI")]
        private TradingCardId m_tradingCardId;

        public SpecificSummonCardFilter()
        {
        }

        public SpecificSummonCardFilter(TradingCardId tradingCardId)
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
