/*
 * A named deck preset with an id, a god, selectable and unlocked flags, and a list of trading card
 * ids. Properties read and write the fields directly.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers;

namespace com.pelnerix.omg.data
{
    [EditionName("DeckPreset")]
    public class DeckPresetData
    {

        DeckPresetId m_id;
        string m_name;
        God m_god;
        bool m_selectable;
        /// <summary>
        /// This list starts empty under both constructors and the full constructor never fills it,
        /// so cards are added through TradingCardIds.
        /// </summary>
        List<TradingCardId> m_tradingCardIds = new List<TradingCardId>();
        bool m_unlockedDeck;


        /// <summary>
        /// Id, name and god keep their defaults (name is null) until they are set.
        /// </summary>
        public DeckPresetData()
        {
        }

        public DeckPresetData(DeckPresetId id, string name, God god, bool selectable, bool unlockedDeck)
        {
            m_id = id;
            m_name = name;
            m_god = god;
            m_selectable = selectable;
            m_unlockedDeck = unlockedDeck;
        }


        public DeckPresetId Id { get => m_id; set => m_id = value; }
        public string Name { get => m_name; set => m_name = value; }
        public God God { get => m_god; set => m_god = value; }
        public bool Selectable { get => m_selectable; set => m_selectable = value; }
        public bool UnlockedDeck { get => m_unlockedDeck; set => m_unlockedDeck = value; }
        public List<TradingCardId> TradingCardIds { get => m_tradingCardIds; set => m_tradingCardIds = value; }

    }
}
