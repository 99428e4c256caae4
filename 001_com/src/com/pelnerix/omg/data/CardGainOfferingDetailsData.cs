/*
 * Offering details that name one trading card for a card gain offering, edited through a trading
 * card selector.
 */
using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for CardGain details for Action-Scripts.
    /// </summary>
    [EditionName("CardGainOfferingDetails")]
    public class CardGainOfferingDetailsData : OfferingDetailsData
    {
        /// <summary>
        /// The parameterless constructor leaves this field at the default of TradingCardId. Only
        /// the second constructor or the setter gives it a value.
        /// </summary>
        [EditionClass("TradingCardSelectorGUI")]
        private TradingCardId m_tradingCardId;

        public CardGainOfferingDetailsData()
        {
        }

        public CardGainOfferingDetailsData(TradingCardId tradingCardId)
        {
            this.m_tradingCardId = tradingCardId;
        }

        public TradingCardId TradingCardId { get { return this.m_tradingCardId; } set { this.m_tradingCardId = value; } }
    }
}
