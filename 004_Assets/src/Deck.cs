/*
 * Models a deck of trading cards for one god. The deck keeps its ordered card list alongside two
 * derived count tables: copies per trading card and copies per evolutive card. Decks are built
 * through the Preset and Custom factories, which differ only in the custom flag of the identifier.
 * The constructor builds both tables from the card list, and addCard and removeCard update them
 * afterwards. The nested ManaCurve struct tallies the deck, plus optional preview cards, into cost
 * buckets for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

public class Deck
{
    private readonly DeckIdentifier m_identifier;
    private readonly God m_god;
    private readonly List<TradingCardId> m_cardGuids;
    private readonly Dictionary<TradingCardId, int> m_cardCount;
    private readonly Dictionary<EvolutiveCardId, int> m_evoCardCount;

    private Deck(DeckIdentifier id, God god, string name, IEnumerable<TradingCardId> cards)
    {
        m_identifier = id;
        m_god = god;
        Name = name;

        // The list is materialized before the counts are built, so both tables are computed from
        // the same snapshot of the incoming cards.
        m_cardGuids = cards.ToList();
        m_cardCount = getAllCardCount(m_cardGuids);
        m_evoCardCount = getAllEvoCardCount(m_cardGuids);
    }

    public DeckPresetId Id => m_identifier.DeckId;

    public bool IsCustom => m_identifier.IsCustom;

    public God God => m_god;

    public string Name { get; set; }

    public Sprite Illustration
    {
        get
        {
            TradingCardAsset cardAsset;
            // An empty deck has no cards to show, so it falls back to the first owned trading card
            // whose god matches this deck. Otherwise it shows the most recently listed card.
            if (m_cardGuids == null || m_cardGuids.Count == 0)
            {
                cardAsset = OmgMain.PlayerProfile.OwnedTradingCards.FirstOrDefault(c => (c.CardData.GodType == God));
            }
            else
            {
                cardAsset = GameSingleton.Instance.GetTradingCard(m_cardGuids.Last().Value);
            }
            if (cardAsset == null)
            {
                return null;
            }
            return cardAsset.LoadIllustrationImmediate();
        }
    }

    public List<TradingCardId> CardGuids => m_cardGuids;

    public Dictionary<TradingCardId, int> CardCount => m_cardCount;

    public static Deck Preset(DeckPresetId id, God god, string name, IEnumerable<TradingCardId> cards)
    {
        return new Deck(new DeckIdentifier(id, false), god, name, cards);
    }

    public static Deck Custom(DeckPresetId id, God god, string name, IEnumerable<TradingCardId> cards)
    {
        return new Deck(new DeckIdentifier(id, true), god, name, cards);
    }

    public static Deck Custom(God god, string name)
    {
        // A fresh Guid serves as the id, so every deck created this way gets its own identifier.
        return Custom(Guid.NewGuid(), god, name, Enumerable.Empty<TradingCardId>());
    }

    public static Deck Custom(God god, string name, IEnumerable<TradingCardId> cards)
    {
        return Custom(Guid.NewGuid(), god, name, cards);
    }

    public Deck Copy()
    {
        // The card list is a new list, so adding or removing cards on the copy leaves this deck
        // unchanged. The copy keeps the same identifier.
        return new Deck(m_identifier, m_god, Name, new List<TradingCardId>(m_cardGuids));
    }

    public void addCard(TradingCardId cardId)
    {
        m_cardGuids.Add(cardId);
        // Updates this card's copy count alongside the list. Cards with no evolutive counterpart
        // only affect the trading-card table.
        m_cardCount.AdjustOrPut(cardId, 1, 1);

        EvolutiveCardAsset evoCard = GameSingleton.Instance.GetEvolutiveCardByTradingCard(cardId);
        if (null != evoCard)
        {
            m_evoCardCount.AdjustOrPut(evoCard.Id, 1, 1);
        }
    }

    public void removeCard(TradingCardId cardId)
    {
        // List.Remove drops only the first matching entry.
        m_cardGuids.Remove(cardId);
        m_cardCount.AdjustOrPut(cardId, -1, 0);

        EvolutiveCardAsset evoCard = GameSingleton.Instance.GetEvolutiveCardByTradingCard(cardId);
        if (null != evoCard)
        {
            m_evoCardCount.AdjustOrPut(evoCard.Id, -1, 0);
        }
    }

    public int GetCardOccurenceNumber(TradingCardId cardId)
    {
        return m_cardCount.GetIfExists(cardId, 0);
    }

    public IEnumerable<EvolutiveCardId> GetEvolutiveCards()
    {
        return m_evoCardCount.Keys;
    }

    public int getEvolutiveCardsCount()
    {
        if (m_evoCardCount.Count == 0)
        {
            return 0;
        }
        // Aggregate without a seed throws on an empty sequence, hence the guard above. For counts
        // {A:2, B:1} this returns 3.
        return m_evoCardCount.Values.Aggregate((a, b) => a + b);
    }

    public decimal GetEvolutiveCardsCount(EvolutiveCardId id)
    {
        return m_evoCardCount.GetIfExists(id, 0);
    }

    private static Dictionary<TradingCardId, int> getAllCardCount(IEnumerable<TradingCardId> cardGuids)
    {
        return cardGuids
            .GroupBy(c => c)
            .ToDictionary(g => g.Key, g => g.Count())
            ;
    }

    private static Dictionary<EvolutiveCardId, int> getAllEvoCardCount(IEnumerable<TradingCardId> cardGuids)
    {
        return cardGuids
            .Select(c => GameSingleton.Instance.GetEvolutiveCardByTradingCard(c))
            .Where(e => e != null)
            .GroupBy(c => c.Id)
            .ToDictionary(g => g.Key, g => g.Count());
    }

    public static bool ContentEquals(Deck a, Deck b)
    {
        // Compares god, name and exact card order. The identifier is ignored, and the same cards
        // in a different order count as different.
        return a.m_god == b.m_god
            && string.Equals(a.Name, b.Name)
            && a.m_cardGuids.SequenceEqual(b.m_cardGuids);
    }

    public ManaCurve getManaCurve(List<TradingCardId> cardsInPreview)
    {
        return new ManaCurve(this, cardsInPreview);
    }

    public struct ManaCurve
    {
        /// <summary>
        /// nbTot counts only deck cards, while nbSummon, nbSpell, nbInfinite and nbCardByCost also
        /// count preview cards.
        /// </summary>
        public int nbTot;
        public int nbSummon;
        public int nbSpell;
        public int nbInfinite;

        public int[] nbSummonByCost;
        public int[] nbSummonByCostPreview;
        public int[] nbSpellByCost;
        public int[] nbSpellByCostPreview;
        public int[] nbCardByCost;

        public ManaCurve(Deck deck, List<TradingCardId> cardsInPreview)
        {
            nbTot = deck.CardGuids.Count;
            nbSummon = 0;
            nbSpell = 0;
            nbInfinite = 0;
            // Eight cost buckets, 0 to 7. The last bucket collects every cost of 7 or more.
            nbSummonByCost = new int[8];
            nbSummonByCostPreview = new int[8];
            nbSpellByCost = new int[8];
            nbSpellByCostPreview = new int[8];
            nbCardByCost = new int[8];

            AddCards(deck.CardGuids, false);
            if (cardsInPreview != null)
            {
                AddCards(cardsInPreview, true);
            }
        }

        public int nbMaxPerCost
        {
            // Always defined, because nbCardByCost always has eight elements.
            get { return nbCardByCost.Max(); }
        }

        public float NbSummonPercent
        {
            get { return nbTot == 0 ? 0 : (float)nbSummon / (float)nbTot; }
        }

        public float NbSpellPercent
        {
            get { return nbTot == 0 ? 0 : (float)nbSpell / (float)nbTot; }
        }

        private void AddCards(List<TradingCardId> cards, bool preview)
        {
            for (int i = 0; i < cards.Count; i++)
            {
                TradingCardAsset card = GameSingleton.Instance.GetTradingCard(cards[i]);
                // Clamps high costs into the last bucket. A CostAP of 9 gives Math.Min(9, 7) = 7.
                int cost = Math.Min(card.CardData.CostAP, nbSpellByCost.Length - 1);
                // Aoe cards count as spells. Cards that are neither spells nor summons still count
                // toward nbInfinite and nbCardByCost below.
                if (card.CardType == CardType.Spell || card.CardType == CardType.Aoe)
                {
                    nbSpell += 1;
                    if (preview)
                    {
                        nbSpellByCostPreview[cost] += 1;
                    }
                    else
                    {
                        nbSpellByCost[cost] += 1;
                    }
                }
                else if (card.CardType == CardType.Summon)
                {
                    nbSummon += 1;
                    if (preview)
                    {
                        nbSummonByCostPreview[cost] += 1;
                    }
                    else
                    {
                        nbSummonByCost[cost] += 1;
                    }
                }

                if (card.CardData.Rarity == CardRarity.Infinite)
                {
                    nbInfinite++;
                }

                // Counts every card in this bucket, preview or not, so nbMaxPerCost spans both.
                nbCardByCost[cost]++;
            }
        }
    }
}
