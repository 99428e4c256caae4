/*
 * Edition data for one level of an evolutive card, linking a level number to a trading card id and
 * a list of offering ids.
 */
using System;
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for an evolutive card level and the relation with it's trading card for Action-Scripts.
    /// </summary>
    [EditionName("EvolutiveCardLevel")]
    public class EvolutiveCardLevelData
    {
        private int m_level;

        [EditionClass("TradingCardSelectorGUI")]
        private TradingCardId m_relatedTradingCardId;

        /// <summary>
        /// Starts as an empty list and neither constructor replaces it, so Offerings is non-null
        /// until the setter assigns null.
        /// </summary>
        [EditionClass("OfferingSelectorGUI")]
        private List<OfferingId> m_offerings = new List<OfferingId>();

        public EvolutiveCardLevelData()
        {
        }

        /// <summary>
        /// Omitting the trading card id stores default(TradingCardId), the same value the
        /// parameterless constructor leaves.
        /// </summary>
        public EvolutiveCardLevelData(int level, TradingCardId relatedTradingCardId = default(TradingCardId))
        {
            this.m_level = level;
            this.m_relatedTradingCardId = relatedTradingCardId;
        }

        public int Level { get { return this.m_level; } set { this.m_level = value; } }

        public TradingCardId RelatedTradingCardId { get { return this.m_relatedTradingCardId; } set { this.m_relatedTradingCardId = value; } }

        public List<OfferingId> Offerings { get { return this.m_offerings; } set { this.m_offerings = value; } }
    }
}
