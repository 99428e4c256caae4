/*
 * Indexes evolutive card assets, loaded from a named bundle or passed in directly, by their own id
 * and by every trading card id that any of their levels relates to. Initialize must run before any
 * lookup. BaseTradingCards and LevelUpOnlyTradingCards are built from m_cards on first read and
 * kept from then on, so reading them before Initialize, or before the offerings manager is ready,
 * keeps an incomplete result. GetOfferingByOrigin maps each offering to the card and level index
 * that lists it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

using Assets.Code.Core.Extensions;
using Assets.Code.Core;
using Assets.Code.Game.Offerings;

namespace Assets.Code.Game.Datas.EvolutiveCard
{
    public class EvolutiveCardDictionary : IEnumerable<EvolutiveCardAsset>
    {
        /// <summary>
        /// Filled with Add, so a second Initialize with the same cards, or two assets sharing an
        /// Id, throws instead of overwriting.
        /// </summary>
        private readonly IDictionary<EvolutiveCardId, EvolutiveCardAsset> m_cards = new Dictionary<EvolutiveCardId, EvolutiveCardAsset>();
        /// <summary>
        /// Uses the indexer, so if two cards list the same trading card id, the card loaded later
        /// replaces the earlier one without any error.
        /// </summary>
        private readonly IDictionary<TradingCardId, EvolutiveCardAsset> m_cardsByTradingCard = new Dictionary<TradingCardId, EvolutiveCardAsset>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool Initialized { get { return m_initialized; } }

        /// <summary>
        /// Null until the first read of LevelUpOnlyTradingCards; after that it is reused even if
        /// more cards are added.
        /// </summary>
        private IDictionary<TradingCardId, EvolutiveCardId> m_levelUpOnlyTradingCards;
        public IDictionary<TradingCardId, EvolutiveCardId> LevelUpOnlyTradingCards
        {
            get
            {
                if(m_levelUpOnlyTradingCards != null)
                    return m_levelUpOnlyTradingCards;
                m_levelUpOnlyTradingCards = new Dictionary<TradingCardId, EvolutiveCardId>();
                // Level-0 trading cards, used to exclude cards a player can get without levelling.
                var baseCards = BaseTradingCards;
                foreach(var evolutiveCardAsset in m_cards)
                {
                    var evolutiveCard = evolutiveCardAsset.Value;
                    foreach(var levelData in evolutiveCard.Data.Levels)
                    {
                        // A level's trading card that is not level 0 of any evolutive card can
                        // only be reached by levelling. This card's own level 0 is always in
                        // baseCards, so it is skipped here.
                        if(!baseCards.Contains(levelData.RelatedTradingCardId))
                            m_levelUpOnlyTradingCards[levelData.RelatedTradingCardId] = evolutiveCard.Data.Id;
                        // Only the first offering of each level is examined; a level with none
                        // adds nothing beyond the check above.
                        if(levelData.Offerings.Count == 0)
                            continue;
                        var offering = OmgMain.OfferingsManager.Get(levelData.Offerings[0]);
                        if(offering == null)
                        {
                            UnityEngine.Debug.LogError("pas d'offering " + levelData.Offerings[0]);
                            continue;
                        }
                        // Non-card offerings are ignored. A card offering's granted trading card
                        // is recorded whether or not it is also a base card.
                        if(offering.Type != OfferingType.Card)
                            continue;
                        var cardOffering = offering.Asset.Data.Details as CardGainOfferingDetailsData;
                        if(cardOffering != null)
                            m_levelUpOnlyTradingCards[cardOffering.TradingCardId] = evolutiveCard.Data.Id;
                    }
                }
                return m_levelUpOnlyTradingCards;
            }
        }

        private HashSet<TradingCardId> m_baseTradingCards;
        public HashSet<TradingCardId> BaseTradingCards
        {
            get
            {
                if(m_baseTradingCards != null)
                    return m_baseTradingCards;
                // Reads Levels[0] of every card, so each card must have at least one level or this
                // throws.
                var lstTradingCard = m_cards.Select(card => card.Value.Data.Levels[0].RelatedTradingCardId);
                m_baseTradingCards = new HashSet<TradingCardId>(lstTradingCard);
                return m_baseTradingCards;
            }
        }

        private bool m_initialized;

        public bool Initialize(string bundleName)
        {
            EvolutiveCardAsset[] mbs = AssetBundleManager.LoadAllAssetsImmediate<EvolutiveCardAsset>(bundleName);

            // A null result means loading failed. An empty array still goes on and succeeds with
            // no cards.
            if (mbs == null)
            {
                return false;
            }
            else
            {
                return Initialize(mbs);
            }
        }

        public bool Initialize(EvolutiveCardAsset[] cards)
        {
            // Stops at the first card whose data fails to load. Cards added before it stay in both
            // maps, but Initialized stays false.
            for (int i = 0, length = cards.Length; i < length; ++i)
            {
                EvolutiveCardAsset card = cards[i];
                // Each asset reads its JSON here. Deserialization errors are logged and leave Data
                // null, which the check below catches.
                card.LoadData();

                if (card.Data == null)
                {
                    UnityEngine.Debug.LogError("[EvolutiveCardDictionary] Failed to load card data for card named '" + card.name + "'.");
                    return false;
                }

                m_cards.Add(card.Id, card);
                foreach (var lvl in card.Data.Levels)
                {
                    m_cardsByTradingCard[lvl.RelatedTradingCardId] = card;
                }
            }

            // Reached only when every card loaded, including when the array is empty.
            m_initialized = true;

            return true;
        }

        public bool Initialize(IEnumerable<EvolutiveCardAsset> cards)
        {
            // A null sequence fails without touching the maps; any other sequence is copied to an
            // array and handled by the array overload.
            if (cards == null)
            {
                return false;
            }

            return Initialize(cards.ToArray());
        }

        public EvolutiveCardAsset GetCard(EvolutiveCardId id)
        {
            return m_cards.GetIfExists(id);
        }

        public EvolutiveCardAsset GetCardByTradingCard(TradingCardId id)
        {
            return m_cardsByTradingCard.GetIfExists(id);
        }

        public IEnumerator<EvolutiveCardAsset> GetEnumerator()
        {
            return m_cards.Values.GetEnumerator();
        }

        /// <summary>
        /// Keyed by offering id, valued by the card and the zero-based index of the level listing
        /// it. If the same offering appears in several levels or cards, the last one visited wins.
        /// For example, an offering listed only in level 2 of card A maps to (A, 2).
        /// </summary>
        public IDictionary<OfferingId, Tuple<EvolutiveCardAsset, int>> GetOfferingByOrigin()
        {
            var offeringOrigins = new Dictionary<OfferingId, Tuple<EvolutiveCardAsset, int>>();
            m_cards.Values.ForEach(e =>
                {
                    var levels = e.Data.Levels;
                    for (int i = 0, length = levels.Count; i < length; ++i)
                    {
                        levels[i].Offerings.ForEach(o =>
                            {
                                offeringOrigins[o] = Tuple.Create(e, i);
                            });
                    }
                });

            return offeringOrigins;
        }
    }
}
