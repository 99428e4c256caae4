using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Datas.EvolutiveCard;
using Assets.Code.Game.Datas.Quests;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Offerings
{
    /// <summary>
    /// The offerings of the game, their sheets, and the player's progress on them. The data comes
    /// from the bundles once (Initialize); the player's states come from the server and are put
    /// back to Locked/Running for each new profile (Reset).
    /// </summary>
    public class OfferingsManager
    {
        public event Action<OfferingId, OfferingStatus> OnOfferingStateChanged;
        public event Action<OfferingSheetId, OfferingSheetState> OnOfferingSheetStateChanged;

        private readonly Dictionary<OfferingId, Offering> m_offerings = new Dictionary<OfferingId, Offering>();
        private readonly Dictionary<OfferingSheetId, OfferingsSheet> m_sheets = new Dictionary<OfferingSheetId, OfferingsSheet>();
        private readonly Dictionary<OfferingType, List<OfferingsSheet>> m_sheetsByType = new Dictionary<OfferingType, List<OfferingsSheet>>();
        private readonly Dictionary<TradingCardId, OfferingSheetId> m_unlockedCardsPerSheet = new Dictionary<TradingCardId, OfferingSheetId>();
        private readonly Dictionary<OfferingType, int> m_lastPages = new Dictionary<OfferingType, int>();
        private OfferingType m_lastPageType;

        /// <summary>
        /// Cards given as the completion reward of a sheet, with that sheet.
        /// </summary>
        public Dictionary<TradingCardId, OfferingSheetId> UnlockedCardsPerSheet
        {
            get { return m_unlockedCardsPerSheet; }
        }

        /// <summary>
        /// The offering that last became newly owned, null when none did since the last reset.
        /// </summary>
        public Offering LastNewlyOwned { get; private set; }

        /// <summary>
        /// The offering type last viewed and the page last viewed for it.
        /// </summary>
        public (OfferingType _0, int _1) LastOfferingPage
        {
            get
            {
                int page;
                m_lastPages.TryGetValue(m_lastPageType, out page);
                return (m_lastPageType, page);
            }
        }

        /// <summary>
        /// Builds the offerings with their origin (the quest or evolutive card level that gives
        /// them, as the quest and card dictionaries tell) and the sheets, sorted by display order,
        /// numbering the offerings of each type from 1. False when a sheet names an unknown
        /// offering.
        /// </summary>
        public bool Initialize(IEnumerable<OfferingAsset> offerings, IEnumerable<OfferingsSheetAsset> sheets,
            EvolutiveCardDictionary evolutiveCards, QuestDictionnary quests)
        {
            m_offerings.Clear();
            m_sheets.Clear();
            m_sheetsByType.Clear();
            m_unlockedCardsPerSheet.Clear();

            var cardOrigins = evolutiveCards.GetOfferingByOrigin();
            foreach (var asset in offerings)
            {
                Loaded(asset);
                OfferingOrigin origin = null;
                var quest = quests.GetQuestDataForOffering(asset.Id);
                Tuple<EvolutiveCardAsset, int> card;
                if (quest != null)
                    origin = new OfferingOriginQuest(quest);
                else if (cardOrigins.TryGetValue(asset.Id, out card))
                    origin = new OfferingOriginEvolutiveCard(card.Item1, Loaded(card.Item1).Levels[card.Item2].Level);
                m_offerings[asset.Id] = new Offering(asset, origin);
            }

            var missing = false;
            foreach (var asset in sheets.OrderBy(s => s.displayOrder))
            {
                var unknown = Loaded(asset).Offerings.Where(id => !m_offerings.ContainsKey(id)).ToList();
                if (unknown.Count > 0)
                {
                    Debug.LogError("[OfferingsManager] sheet " + asset.Id.Value + " names unknown offerings " + string.Join(", ", unknown.Select(id => id.Value.ToString()).ToArray()));
                    missing = true;
                    continue;
                }

                var sheet = new OfferingsSheet(asset, id => m_offerings[id]);
                m_sheets[sheet.Id] = sheet;
                List<OfferingsSheet> ofType;
                if (!m_sheetsByType.TryGetValue(sheet.OfferingType, out ofType))
                {
                    ofType = new List<OfferingsSheet>();
                    m_sheetsByType[sheet.OfferingType] = ofType;
                }
                ofType.Add(sheet);

                var cards = sheet.CompletionReward as CardListRewardItemData;
                if (cards != null && cards.TradingCardIds != null)
                {
                    foreach (var cardId in cards.TradingCardIds)
                        m_unlockedCardsPerSheet[cardId] = sheet.Id;
                }
            }

            foreach (var ofType in m_sheetsByType.Values)
            {
                var index = 1;
                foreach (var offering in ofType.SelectMany(s => s.Offerings))
                    offering.SetIndex(index++);
            }
            return !missing;
        }

        public Offering Get(OfferingId id)
        {
            Offering offering;
            return m_offerings.TryGetValue(id, out offering) ? offering : null;
        }

        /// <summary>
        /// The sheets of a type in display order; empty for a type without sheets.
        /// </summary>
        public List<OfferingsSheet> GetSheets(OfferingType type)
        {
            List<OfferingsSheet> sheets;
            return m_sheetsByType.TryGetValue(type, out sheets) ? sheets : new List<OfferingsSheet>();
        }

        public OfferingSheetState GetSheetState(OfferingSheetId id)
        {
            OfferingsSheet sheet;
            return m_sheets.TryGetValue(id, out sheet) ? sheet.Status : OfferingSheetState.Running;
        }

        /// <summary>
        /// What completing the sheet gives; a NullRewardItemData for an unknown sheet.
        /// </summary>
        public AbstractRewardItemData GetRewardForSheet(OfferingSheetId id)
        {
            OfferingsSheet sheet;
            if (m_sheets.TryGetValue(id, out sheet) && sheet.CompletionReward != null)
                return sheet.CompletionReward;
            return new NullRewardItemData();
        }

        public int NewlyOwnedCount()
        {
            return m_offerings.Values.Count(o => o.Status == OfferingStatus.NewlyOwned);
        }

        public int CountNewlyOwnedOfType(OfferingType type)
        {
            return m_offerings.Values.Count(o => o.Type == type && o.Status == OfferingStatus.NewlyOwned);
        }

        public void SetLastOfferingPage(OfferingType type, int page)
        {
            m_lastPageType = type;
            m_lastPages[type] = page;
        }

        public void SetState(OfferingId id, OfferingStatus status)
        {
            var offering = Get(id);
            if (offering == null)
            {
                Debug.LogWarning("[OfferingsManager] unknown offering " + id.Value);
                return;
            }
            if (status == OfferingStatus.NewlyOwned)
                LastNewlyOwned = offering;
            if (offering.Status == status)
                return;
            offering.Status = status;
            var handler = OnOfferingStateChanged;
            if (handler != null)
                handler(id, status);
        }

        /// <summary>
        /// The server's full list of owned offerings: the revealed ones become Owned, the others
        /// listed NewlyOwned, and every offering not listed Locked.
        /// </summary>
        public void SetOfferingsOwned(IEnumerable<OfferingId> revealed, IEnumerable<OfferingId> unrevealed)
        {
            var owned = new Dictionary<OfferingId, OfferingStatus>();
            foreach (var id in revealed)
                owned[id] = OfferingStatus.Owned;
            foreach (var id in unrevealed)
                owned[id] = OfferingStatus.NewlyOwned;

            foreach (var id in m_offerings.Keys.ToList())
            {
                OfferingStatus status;
                SetState(id, owned.TryGetValue(id, out status) ? status : OfferingStatus.Locked);
            }
            foreach (var id in owned.Keys.Where(id => !m_offerings.ContainsKey(id)))
                Debug.LogWarning("[OfferingsManager] unknown offering " + id.Value);
        }

        public void SetSheetState(OfferingSheetState state, IEnumerable<OfferingSheetId> ids)
        {
            foreach (var id in ids)
            {
                OfferingsSheet sheet;
                if (!m_sheets.TryGetValue(id, out sheet))
                {
                    Debug.LogWarning("[OfferingsManager] unknown offering sheet " + id.Value);
                    continue;
                }
                if (sheet.Status == state)
                    continue;
                sheet.Status = state;
                var handler = OnOfferingSheetStateChanged;
                if (handler != null)
                    handler(id, state);
            }
        }

        /// <summary>
        /// The player has seen a newly owned offering: it becomes Owned, here and on the server.
        /// </summary>
        public void RevealOffering(OfferingId id)
        {
            SetState(id, OfferingStatus.Owned);
            if (OmgMain.OfferingsFrame != null)
                OmgMain.OfferingsFrame.RevealOffering(id);
        }

        /// <summary>
        /// Forgets the player's progress, for a new profile.
        /// </summary>
        public void Reset()
        {
            foreach (var offering in m_offerings.Values)
                offering.Status = OfferingStatus.Locked;
            foreach (var sheet in m_sheets.Values)
                sheet.Status = OfferingSheetState.Running;
            LastNewlyOwned = null;
            m_lastPages.Clear();
            m_lastPageType = default(OfferingType);
        }

        private static T Loaded<T>(SerializableData<T> asset)
        {
            if (asset.Data == null)
                asset.LoadData();
            return asset.Data;
        }
    }

    public static class OfferingAssetExtensions
    {
        /// <summary>
        /// The type of an offering follows its details: a background is a story piece, a card gain
        /// a card, a puzzle piece a puzzle.
        /// </summary>
        public static OfferingType GetOfferingType(this OfferingAsset asset)
        {
            if (asset.Data == null)
                asset.LoadData();
            var details = asset.Data.Details;
            if (details is QuestOfferingDetailsData)
                return OfferingType.Quest;
            if (details is TreasureOfferingDetailsData)
                return OfferingType.Treasure;
            if (details is PuzzlePieceOfferingDetailsData)
                return OfferingType.Puzzle;
            if (details is BookOfferingDetailsData)
                return OfferingType.Book;
            if (details is VideoOfferingDetailsData)
                return OfferingType.Video;
            if (details is EliacubeOfferingDetailsData)
                return OfferingType.Eliacube;
            if (details is CardGainOfferingDetailsData)
                return OfferingType.Card;
            return OfferingType.Story;
        }
    }
}
