/*
 * Holds deck limits as plain data: a deck count, cards per deck, an occurrence-limit object,
 * infinite-card and infinite-version counts, and a list of card prices. The full constructor sets
 * the five limits but not the price list, and the properties read and write the fields directly
 * without validation.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers;

namespace com.pelnerix.omg.data
{
    [EditionName("DeckConfig")]
    public class DeckConfigData
    {

        int m_maxDeck;
        int m_maxCardPerDeck;
        CardOccurencesData m_maxCardOccurences;
        int m_maxInfiniteCards;
        int m_maxInfiniteCardVersions;
        /// <summary>
        /// Initialized here so both constructors start with an empty list; the setter can still
        /// replace it with another list or null.
        /// </summary>
        List<CardPriceData> m_cardPrices = new List<CardPriceData>();


        /// <summary>
        /// The numbers stay at 0 and the occurrence object at its default until the properties set
        /// them.
        /// </summary>
        public DeckConfigData()
        {
        }

        public DeckConfigData(int maxDeck, int maxCardPerDeck, CardOccurencesData maxCardOccurences, int maxInfiniteCards, int maxInfiniteCardVersions)
        {
            m_maxDeck = maxDeck;
            m_maxCardPerDeck = maxCardPerDeck;
            m_maxCardOccurences = maxCardOccurences;
            m_maxInfiniteCards = maxInfiniteCards;
            m_maxInfiniteCardVersions = maxInfiniteCardVersions;
        }


        public int MaxDeck { get => m_maxDeck; set => m_maxDeck = value; }
        public int MaxCardPerDeck { get => m_maxCardPerDeck; set => m_maxCardPerDeck = value; }
        public CardOccurencesData MaxCardOccurences { get => m_maxCardOccurences; set => m_maxCardOccurences = value; }
        public int MaxInfiniteCards { get => m_maxInfiniteCards; set => m_maxInfiniteCards = value; }
        public int MaxInfiniteCardVersions { get => m_maxInfiniteCardVersions; set => m_maxInfiniteCardVersions = value; }
        public List<CardPriceData> CardPrices { get => m_cardPrices; set => m_cardPrices = value; }

    }
}
