using Pelnerix.OMG.Games.Data;
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Filter trading card's rarity by a list containg valid choices. The list of valid card rarities is defined with a list of card rarities.
    /// </summary>
    [EditionName("CardRarityFilter")]
    public class CardRarityFilter : TradingCardsFilter
    {
        /// <summary>
        /// Accepted rarities; starts as an empty list rather than null.
        /// </summary>
        private List<CardRarity> m_rarity = new List<CardRarity>();

        public CardRarityFilter()
        {
        }

        public List<CardRarity> Rarity { get { return this.m_rarity; } set { this.m_rarity = value; } }
    }
}
