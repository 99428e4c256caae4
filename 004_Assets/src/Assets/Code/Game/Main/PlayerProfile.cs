/*
 * Holds the signed-in player's client-side state: identity, currencies, card collection, evolutive
 * card XP, boosters, shop entries and purchases, customisations, tutorial progress, god unlocks
 * and custom decks. Incoming server events reach the handler and Set methods, which write into the
 * fields and then raise the matching C# event so UI listeners read the stored values. Deck storage
 * and god unlock state live in a PlayerDeckProvider, and version card lists live in
 * VersionManager. Several collections (m_cards, m_newCards, m_purchasedShopEntries,
 * m_unlockedCustomisations, m_cardBacks) start null and must be filled by their setters before the
 * methods that read them are called.
 */
using Pelnerix.OMG.Protocol;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Leaderboard;
using Assets.Code.Game.Shop;
using Assets.Code.Game.Version;
using UnityEngine;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// Implements IPlayerDeckProvider by forwarding deck lookups to the private PlayerDeckProvider
    /// instead of storing decks itself.
    /// </summary>
    public class PlayerProfile: IPlayerDeckProvider
    {
        public event Action OnCardCollectionUpdate;
        public event Action<EvolutiveCardsModifications> OnEvolutiveCardCollectionUpdate;
        public event Action OnDeckListUpdate;
        public event Action OnErrorOnSavingCustomDeck;
        public event Action OnErrorOnRemovingCustomDeck;
        public event Action<Deck> OnCustomDeckAdded;
        public event Action OnBalanceReceived;
        /// <summary>
        /// Currency events carry the new value, then the previous value, then whether the change
        /// came from a reward, in the order the Set methods pass them.
        /// </summary>
        public event Action<uint, uint, bool> OnKamasUpdate;
        public event Action<uint, uint, bool> OnWheelTokensUpdate;
        public event Action<uint, uint, bool> OnFragmentsUpdate;
        public event Action OnBoosterCountUpdate;
        public event Action OnShopItemsUpdate;
        public event Action<God> OnGodDecksUnlockedUpdate;
        public event Action OnSelectedCardBackUpdate;
        public event Action<TutorialStep> OnTutorialStepUpdate;
        public event Action<TutorialBlock> OnTutorialBlockUnlock;
        public event Action<BuyItemResultEvent> OnBuyItemResult;
        public event Action<IList<TradingCardAsset>> OnBoosterOpened;
        public event Action<Reward> OnWheelReward;
        public event Action OnShopPurchasesUpdate;
        public event Action OnCustomisationUpdate;
        public event Action OnCustomisationInventoryUpdate;
        public event Action OnVersionModification;

        public HaapiShopManager HaapiShopManager => m_haapiShopManager;
        public LeaderboardsManager LeaderboardsManager => m_leaderboards;
        public VersionManager VersionManager => m_versions;
        public DungeonStateModel DungeonStateModel { get; private set; }

        private readonly long m_hash;
        private readonly string m_nickName;
        private string m_accountType;
        private readonly bool m_admin;
        /// <summary>
        /// Stays null until SetPlayerRank or the PlayerRank setter assigns it.
        /// </summary>
        private PlayerRank m_playerRank = null;
        private uint m_wheelTokens;
        private uint m_kamas;
        private uint m_fragments;
        private bool m_balanceReceived;
        /// <summary>
        /// Starts at Tuto1; TutoStep raises OnTutorialStepUpdate only when a different step is
        /// assigned.
        /// </summary>
        private TutorialStep tutoStep = TutorialStep.Tuto1;
        private readonly HashSet<TutorialBlock> tutorialBlocks = new HashSet <TutorialBlock>();
        private CardBackId? m_selectedCardBackId = null;
        /// <summary>
        /// Null until SetPurchasedShopItems runs, so both purchase queries depend on that call
        /// having happened first.
        /// </summary>
        private Dictionary<ShopEntryId, int> m_purchasedShopEntries = null;
        /// <summary>
        /// Seeded in the constructor with a zeroed GodStats for every God value, so GetGodStats
        /// finds an entry for any defined god before the server sends statistics.
        /// </summary>
        private readonly IDictionary<God, GodStats> m_godStats;
        private IDictionary<TradingCardId, int> m_cards;
        /// <summary>
        /// Ids flagged as newly obtained; SetCards and UpdateCards prune it so it only keeps ids
        /// whose count in m_cards is non-zero.
        /// </summary>
        private HashSet<TradingCardId> m_newCards;
        private IDictionary<TradingCardId, int> m_versionRecycledCards = null;
        private List<CardBackId> m_cardBacks;

        /// <summary>
        /// Maps god, then customisation type, to unlocked ids; the God.None entry holds neutral
        /// items that GetCustomisations can append for any god.
        /// </summary>
        private Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>> m_unlockedCustomisations;

        private readonly Dictionary<BoosterId, int> m_boosters = new Dictionary<BoosterId, int>();
        private List<SeasonId> m_seasonsToReward = new List<SeasonId>();
        private Deck m_editDeck = null;
        private readonly PlayerDeckProvider m_deckProvider = new PlayerDeckProvider();
        private Dictionary<ShopCategoryId, List<AbstractShopEntry>> m_shopItemsByExtensions = new Dictionary<ShopCategoryId, List<AbstractShopEntry>>();
        private readonly HaapiShopManager m_haapiShopManager;
        private readonly LeaderboardsManager m_leaderboards;
        private readonly VersionManager m_versions;
        private readonly IDictionary<EvolutiveCardId, EvolutiveCard> m_evolutiveCards = new Dictionary<EvolutiveCardId, EvolutiveCard>();

        public PlayerProfile(long hash, string nickName, string accountType = "PELNERIX", bool admin = false)
        {
            m_hash = hash;
            m_nickName = nickName;
            m_accountType = accountType;
            m_admin = admin;
            m_godStats = Enums.GetValues<God>().ToDictionary(g => g, god => new GodStats(0, 0));
            m_haapiShopManager = new HaapiShopManager();
            m_leaderboards = new LeaderboardsManager();
            m_versions = new VersionManager();
            // Creating a profile also calls Reset on the shared OfferingsManager, so each new
            // profile starts from the state Reset leaves.
            OmgMain.OfferingsManager.Reset();

            // DungeonStateModel is built through WhenDataLoaded.Execute, so it can stay null until
            // that callback runs with the game dictionaries available.
            WhenDataLoaded.Execute(() => DungeonStateModel = new DungeonStateModel(GameSingleton.Instance.GetDungeonDictionary()));
        }

        public void SetPlayerRank(PlayerRankInfo seasonRank)
        {
            m_playerRank = PlayerRank.From(seasonRank);
        }

        public bool Admin => m_admin;
        public string NickName => m_nickName;
        public long Hash => m_hash;

        public string AccountType
        {
            get => m_accountType;
            set => m_accountType = value;
        }

        public bool IsGuestOrExternal => IsGuest || IsExternal;
        /// <summary>
        /// Calling Equals on the literal keeps a null AccountType from throwing; the comparison is
        /// exact and case-sensitive, so "guest" does not match.
        /// </summary>
        public bool IsGuest => "GUEST".Equals(AccountType);

        public bool IsExternal => "EXTERNAL".Equals(AccountType);

        public PlayerRank PlayerRank
        {
            get => m_playerRank;
            set { m_playerRank = value; }
        }

        public TutorialStep TutoStep
        {
            get => tutoStep;
            set
            {
                if (value == tutoStep)
                {
                    return;
                }

                tutoStep = value;
                OnTutorialStepUpdate.SafeInvoke(tutoStep);
            }
        }

        /// <summary>
        /// These plain setters raise no event; use SetWheelTokens, SetKamas or SetFragments when
        /// listeners must be told about the change.
        /// </summary>
        public uint WheelTokens
        {
            get => m_wheelTokens;
            set => m_wheelTokens = value;
        }

        public uint Kamas
        {
            get => m_kamas;
            set => m_kamas = value;
        }
        public uint Fragments
        {
            get => m_fragments;
            set => m_fragments = value;
        }
        public bool FirstDraft
        {
            get;
            set;
        }

        public List<SeasonId> SeasonsToReward
        {
            get { return m_seasonsToReward; }
            set { m_seasonsToReward = value; }
        }

        /// <summary>
        /// An id never purchased yields defaultValue, 0 unless the caller passes another value.
        /// </summary>
        public int GetPurchaseQuantity(ShopEntryId id, int defaultValue = 0) =>
            m_purchasedShopEntries.GetIfExists(id, defaultValue);

        public bool PurchasedShopEntriesContains(ShopEntryId id) => m_purchasedShopEntries.ContainsKey(id);

        public Dictionary<BoosterId, int> Boosters => m_boosters;
        /// <summary>
        /// Sums every booster quantity, for example {A: 2, B: 3} gives 5; entries set to 0 still
        /// count as keys but add nothing.
        /// </summary>
        public int TotalBoosters => m_boosters.Select(pair => pair.Value).Sum();

        public bool BalanceReceived
        {
            get { return m_balanceReceived; }
            set
            {
                // Acts as a one-way latch: assigning false is ignored, and only the first
                // assignment of true stores it and raises OnBalanceReceived; later true
                // assignments do nothing.
                if (!value || m_balanceReceived)
                {
                    return;
                }

                m_balanceReceived = true;
                OnBalanceReceived.SafeInvoke();
            }
        }

        public Dictionary<ShopCategoryId, List<AbstractShopEntry>> ShopItems
        {
            get => m_shopItemsByExtensions; set => m_shopItemsByExtensions = value;
        }

        /// <summary>
        /// Scans every category in order and returns the first entry whose Id equals the requested
        /// one, or null when no category holds it.
        /// </summary>
        public AbstractShopEntry GetShopItem(ShopEntryId id)
        {
            var uuid = id.Value;

            return m_shopItemsByExtensions.SelectMany(pair => pair.Value).FirstOrDefault(item => item.Id.Equals((ShopEntryId)uuid));
        }

        public List<CardBackId> CardBacks { get => m_cardBacks; set => m_cardBacks = value; }
        public CardBackId? SelectedCardBackId => m_selectedCardBackId;

        /// <summary>
        /// The setter replaces the whole map and raises OnCustomisationUpdate on every assignment,
        /// even when the same reference is assigned again.
        /// </summary>
        public Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>> UnlockedCustomisations
        {
            get => m_unlockedCustomisations; set
            {
                m_unlockedCustomisations = value;
                OnCustomisationUpdate.SafeInvoke();
            }
        }

        /// <summary>
        /// The indexers need both the god and the customisation type to exist in the map, otherwise
        /// a KeyNotFoundException is thrown; a null list or an id already present leaves the
        /// inventory unchanged and raises no event.
        /// </summary>
        public void AddCustomisation(Customisation customisation)
        {
            List<CustomisationId> customisations = m_unlockedCustomisations[customisation.Data.God][customisation.GetCustomType()];
            if (customisations == null || customisations.Contains(customisation.Id))
            {
                return;
            }
            customisations.Add(customisation.Id);

            OnCustomisationInventoryUpdate.SafeInvoke();
        }

        public bool HasCustomisation(CustomisationId id)
        {
            // Searches every god and every type, so a neutral item under God.None counts as owned
            // too.
            return m_unlockedCustomisations.Any(pair => pair.Value.Any(pair2 => pair2.Value.Contains(id)));
        }

        /// <summary>
        /// Lazily yields the god's own ids first, then, if includeNeutral is set, the God.None ids
        /// of the same type; a missing god or type simply contributes nothing.
        /// </summary>
        public IEnumerable<CustomisationId> GetCustomisations(God god, CustomisationType type, bool includeNeutral = true)
        {
            if (m_unlockedCustomisations.TryGetValue(god, out Dictionary<CustomisationType, List<CustomisationId>> customisations))
            {
                if (customisations.TryGetValue(type, out List<CustomisationId> uuIds))
                {
                    foreach (var customisation in uuIds)
                    {
                        yield return customisation;
                    }
                }
            }

            if (includeNeutral)
            {
                if (m_unlockedCustomisations.TryGetValue(God.None, out Dictionary<CustomisationType, List<CustomisationId>> neutralCustomisations))
                {
                    if (neutralCustomisations.TryGetValue(type, out List<CustomisationId> uuIds))
                    {
                        foreach (var neutralCustomisation in uuIds)
                        {
                            yield return neutralCustomisation;
                        }
                    }
                }
            }
        }

        public IDictionary<TradingCardId, int> Cards => m_cards;

        public HashSet<TradingCardId> NewCards => m_newCards;


        /// <summary>
        /// An id absent from the collection reports 0 instead of throwing.
        /// </summary>
        public int GetCardCount(TradingCardId cardId)
        {
            if (m_cards.TryGetValue(cardId, out int count))
            {
                return count;
            }
            return 0;
        }

        public EvolutiveCard GetEvolutiveCard(EvolutiveCardId id)
        {
            return m_evolutiveCards.GetIfExists(id, null);
        }

        /// <summary>
        /// Builds fresh EvolutiveCard objects for the deck's evolutive ids, copying the stored XP
        /// or using 0 for ids not yet known; a repeated id in the deck collapses into one map
        /// entry.
        /// </summary>
        public IDictionary<EvolutiveCardId, EvolutiveCard> CopyEvolutiveCardsFromDeck(Deck deck)
        {
            Dictionary<EvolutiveCardId, EvolutiveCard> map = new Dictionary<EvolutiveCardId, EvolutiveCard>();

            foreach (EvolutiveCardId uuEvolutiveCardId in deck.GetEvolutiveCards())
            {
                EvolutiveCard evolutiveCard = m_evolutiveCards.GetIfExists(uuEvolutiveCardId, null);
                map[uuEvolutiveCardId] = new EvolutiveCard(uuEvolutiveCardId, evolutiveCard != null ? evolutiveCard.m_xp : 0);
            }

            return map;
        }

        public Deck EditDeck
        {
            get => m_editDeck;
            set => m_editDeck = value;
        }

        /// <summary>
        /// Resolves every key in Cards to its asset, dropping ids with no asset and cards not
        /// visible in the collection; the owned count itself is not checked.
        /// </summary>
        public List<TradingCardAsset> OwnedTradingCards
        {
            get => this.Cards.Keys.Select(cardId => GameSingleton.Instance.GetTradingCard(cardId)).Where(card => card != null && card.IsVisibleInCollection).ToList();
        }

        /// <summary>
        /// Replaces the provider's custom decks wholesale, then notifies listeners.
        /// </summary>
        public void SetCustomDecks(List<Deck> decks)
        {
            m_deckProvider.SetCustomDecks(decks);
            OnDeckListUpdate.SafeInvoke();
        }

        public void AddCustomDeck(Deck deck)
        {
            // OnCustomDeckAdded is raised only when no custom deck with this id exists yet (GetDeck
            // would fall back to the last deck received). Re-saving an existing deck updates it
            // silently, and only OnDeckListUpdate fires.
            if (!m_deckProvider.GetCustomDecks().Any(d => d.Id.Equals(deck.Id)))
            {
                OnCustomDeckAdded.SafeInvoke(deck);
            }
            m_deckProvider.AddCustomDeck(deck);
            OnDeckListUpdate.SafeInvoke();
        }

        public void RemoveCustomDeck(DeckPresetId deckId)
        {
            m_deckProvider.RemoveCustomDeck(deckId);
            OnDeckListUpdate.SafeInvoke();
        }

        /// <summary>
        /// Deck list listeners are notified before the error event so the list redraws from the
        /// provider's current decks before error handling reacts.
        /// </summary>
        public void ErrorOnRemovingCustomDeck(string message)
        {
            Debug.LogError(message);
            OnDeckListUpdate.SafeInvoke();
            OnErrorOnRemovingCustomDeck.SafeInvoke();
        }

        public void ErrorOnSavingCustomDeck(string message)
        {
            Debug.LogError(message);
            OnDeckListUpdate.SafeInvoke();
            OnErrorOnSavingCustomDeck.SafeInvoke();
        }

        /// <summary>
        /// Unchanged values raise nothing; going from 100 to 150 raises OnKamasUpdate(150, 100,
        /// fromReward).
        /// </summary>
        public void SetKamas(uint value, bool fromReward = false)
        {
            if (Kamas == value)
            {
                return;
            }
            uint prevKamas = Kamas;
            Kamas = value;
            OnKamasUpdate.SafeInvoke(Kamas, prevKamas, fromReward);
        }

        public void SetWheelTokens(uint value, bool fromReward = false)
        {
            if (WheelTokens == value)
            {
                return;
            }
            uint prevWheelTokens = WheelTokens;
            WheelTokens = value;
            OnWheelTokensUpdate.SafeInvoke(WheelTokens, prevWheelTokens, fromReward);
        }

        public void SetFragments(uint value, bool fromReward = false)
        {
            if (Fragments == value)
            {
                return;
            }
            uint prevFragments = Fragments;
            Fragments = value;
            OnFragmentsUpdate.SafeInvoke(Fragments, prevFragments, fromReward);
        }

        /// <summary>
        /// Rebuilds the purchase map from scratch; two entries with the same ShopEntryId make
        /// ToDictionary throw an ArgumentException.
        /// </summary>
        public void SetPurchasedShopItems(IList<Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> purchases)
        {
            m_purchasedShopEntries = purchases.ToDictionary(info => new ShopEntryId(info.ShopEntryId), info => info.Quantity);
            OnShopPurchasesUpdate.SafeInvoke();
        }

        /// <summary>
        /// A booster missing from the map counts as 0, so setting 0 for an unknown booster stores
        /// nothing and raises no event.
        /// </summary>
        public void SetBoosterCount(BoosterId boosterId, uint value)
        {
            int count = this.Boosters.GetIfExists(boosterId, 0);
            if (count == value)
            {
                return;
            }

            m_boosters[boosterId] = (int)value;
            OnBoosterCountUpdate.SafeInvoke();
        }

        /// <summary>
        /// Replaces all categories, then has the HaapiShopManager refresh its backoffice entries
        /// from the new list before listeners are told; duplicate category ids make ToDictionary
        /// throw.
        /// </summary>
        public void SetShopItemList(IEnumerable<Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Category> value)
        {
            m_shopItemsByExtensions = value.ToDictionary(category => new ShopCategoryId(category.Id), category => category.ItemsList.Select(item => item.ToShopEntry()).ToList());
            m_haapiShopManager.UpdateBackofficeEntries();
            OnShopItemsUpdate.SafeInvoke();
        }

        /// <summary>
        /// Keeps references to both passed collections rather than copying them, and prunes
        /// newCards in place: with counts {A: 2} and new {A, B}, B is dropped because its count is
        /// 0.
        /// </summary>
        public void SetCards(Dictionary<TradingCardId, int> cardCollection, HashSet<TradingCardId> newCards)
        {
            m_cards = cardCollection;
            m_newCards = newCards;
            m_newCards.RemoveWhere(id => this.Cards.GetIfExists(id, 0) == 0);
            OnCardCollectionUpdate.SafeInvoke();
        }

        /// <summary>
        /// Merges into the collection set by SetCards: each key in the update overwrites its count,
        /// keys absent from the update keep theirs, and new ids are added then pruned the same way
        /// as in SetCards.
        /// </summary>
        public void UpdateCards(Dictionary<TradingCardId, int> cardCollection, HashSet<TradingCardId> newCards)
        {
            foreach (KeyValuePair<TradingCardId, int> pair in cardCollection)
            {
                m_cards.Set(pair.Key, pair.Value);
            }
            m_newCards.UnionWith(newCards);
            m_newCards.RemoveWhere(id => this.Cards.GetIfExists(id, 0) == 0);

            OnCardCollectionUpdate.SafeInvoke();
        }

        /// <summary>
        /// Runs only once WhenDataLoaded fires, so the event reaches listeners after game data is
        /// available rather than during this call.
        /// </summary>
        public void SetEvolutiveCards(EvolutiveCardsXpEvent evolutiveCards)
        {
            WhenDataLoaded.Execute(() =>
            {
                List<EvolutiveCard> finalCards = EvolutiveCard.From(evolutiveCards).ToList();
                List<EvolutiveCardModification> modifications = new List<EvolutiveCardModification>();

                foreach (EvolutiveCard card in finalCards)
                {
                    EvolutiveCard existingCard = m_evolutiveCards.GetIfExists(card.m_id, null);
                    // diff holds the XP stored before this event, or 0 for a card not seen before,
                    // and is passed along with the new card so listeners can compare old and new
                    // XP.
                    int diff = existingCard == null ? 0 : existingCard.m_xp;
                    m_evolutiveCards[card.m_id] = card;

                    modifications.Add(new EvolutiveCardModification(card, diff));
                }

                // Trading cards consumed by the XP change are reported separately so listeners can
                // react to them together with the XP modifications.
                HashSet<TradingCardId> cardsUsed = new HashSet<TradingCardId>(evolutiveCards.TradingCardsUsedList.Select(uuid => new TradingCardId(uuid)));
                EvolutiveCardsModifications evolutiveCardsModifications = new EvolutiveCardsModifications(evolutiveCards.Initial, modifications, cardsUsed);

                OnEvolutiveCardCollectionUpdate.SafeInvoke(evolutiveCardsModifications);
            });
        }

        /// <summary>
        /// Assigns and notifies even when the same card back is set again; null means no card back
        /// is selected.
        /// </summary>
        public void SetCardBack(CardBackId? selectedCardBackId)
        {
            m_selectedCardBackId = selectedCardBackId;
            OnSelectedCardBackUpdate.SafeInvoke();
        }

        /// <summary>
        /// Replaces the completed blocks silently from server ids, while UnlockTutoBlock adds one
        /// block and raises OnTutorialBlockUnlock.
        /// </summary>
        public void SetTutorialBlocks(IList<int> blockList)
        {
            tutorialBlocks.Clear();
            foreach (int id in blockList)
            {
                tutorialBlocks.Add(TutoManager.Block(id));
            }
        }

        public void UnlockTutoBlock(TutorialBlock block)
        {
            tutorialBlocks.Add(block);
            OnTutorialBlockUnlock.SafeInvoke(block);
        }

        public bool IsTutorialBlockDone(TutorialBlock block)
        {
            return tutorialBlocks.Contains(block);
        }

        /// <summary>
        /// Relies on the seeding in the constructor; a god value with no entry would throw
        /// KeyNotFoundException.
        /// </summary>
        public GodStats GetGodStats(God god)
        {
            return m_godStats[god];
        }

        public void SetGodStats(PlayerGodStatistics stats)
        {
            // The protocol sends the god as a number, which is cast to the enum and replaces that
            // god's entry.
            var god = (God)stats.God;
            m_godStats[god] = new GodStats(stats.Victories, stats.GamesCount);
        }

        public void OnBuyItemResultEvent(BuyItemResultEvent m)
        {
            OnBuyItemResult.SafeInvoke(m);
        }

        /// <summary>
        /// Hands the three quantity lists to VersionManager, applies the current and last seen
        /// versions when present, and calls EndInit only for non-incremental events.
        /// </summary>
        public void OnVersionModificationEvent(VersionModificationEvent e)
        {
            m_versions.SetCards(
                e.CardsWithQty1List.Select(id => new TradingCardId(id)),
                e.CardsWithQty2List.Select(id => new TradingCardId(id)),
                e.CardsWithQty3List.Select(id => new TradingCardId(id)),
                e.Incremental
            );
            if (e.HasCurrentVersionId && e.HasRemainingTime)
            {
                // RemainingTime times 10,000 ticks gives milliseconds, since one tick is 100 ns;
                // for example 60000 makes the version end 60 seconds after now, in UTC.
                m_versions.SetCurrentVersion(e.CurrentVersionId, DateTime.UtcNow + new TimeSpan((long)e.RemainingTime * 10_000));
            }
            if (e.HasLastSeenVersionId)
            {
                m_versions.SetLastSeenVersion(e.LastSeenVersionId);
            }
            if (!e.Incremental)
            {
                m_versions.EndInit();
            }
            OnVersionModification.SafeInvoke();
        }

        /// <summary>
        /// Resolves each booster card to its asset and reports missing assets, yet still counts
        /// every id into the collection, including repeated ids once per occurrence; opened cards
        /// are not added to NewCards.
        /// </summary>
        public void OnBoosterContentEvent(BoosterContentEvent m)
        {
            List<TradingCardAsset> cards = new List<TradingCardAsset>();
            foreach (uint cardId in m.TradingCardsList)
            {
                // The uint card id converts to TradingCardId through an implicit conversion.
                TradingCardId cardAssetId = cardId;
            TradingCardAsset card = GameSingleton.Instance.GetTradingCard(cardAssetId);
                if (card == null)
                {
                    Debug.LogError("card not found " + cardAssetId);
                    PopupInfoUI.DisplayError("Booster content:  card not found " + cardAssetId, 1f);
                }
                else
                {
                    cards.Add(card);
                }


                // The count update is skipped while no collection has been set, but listeners are
                // still notified afterwards.
                if (m_cards != null)
                {
                    m_cards.AdjustOrPut(cardAssetId, 1, 1);
                }
            }


            OnBoosterOpened.SafeInvoke(cards);
            OnCardCollectionUpdate.SafeInvoke();
        }

        /// <summary>
        /// Currencies and boosters are stored first, each raising its own event, and
        /// BalanceReceived is latched last so OnBalanceReceived listeners see the complete balance;
        /// wheel tokens are not part of this update.
        /// </summary>
        public void OnBalance(uint kamas, uint fragments, IList<Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster> boosters)
        {
            this.SetKamas(kamas);
            this.SetFragments(fragments);
            boosters.ForEach(booster => this.SetBoosterCount(booster.Id, booster.Quantity));
            BalanceReceived = true;
        }

        public void OnRunWheelEvent(RunWheelEvent obj)
        {
            OnWheelReward.SafeInvoke(obj.Reward);
        }

        public Deck GetDeck(DeckIdentifier deckId) => this.m_deckProvider.GetDeck(deckId);
        public void SetGodsState(List<God> unlocked)
        {
            // The newly unlocked gods must be computed before SetGodsState, while the provider
            // still holds the previous state; afterwards every god in the list would already read
            // as unlocked.
            List<God> justUnlocked = unlocked.Where(g => !m_deckProvider.GodDeckUnlocked(g)).ToList();
            m_deckProvider.SetGodsState(unlocked);
            foreach (God god in justUnlocked)
            {
                OnGodDecksUnlockedUpdate.SafeInvoke(god);
            }
        }

        public IEnumerable<Deck> GetCustomDecksFor(God god) => m_deckProvider.GetCustomDecksFor(god);
        public IEnumerable<Deck> GetCustomDecks() => m_deckProvider.GetCustomDecks();
        public bool IsPrecoDeckUnlocked(God god) => m_deckProvider.IsPrecoDeckUnlocked(god);


        /// <summary>
        /// Lazily yields gods that players can pick, skipping None, gods without a data asset
        /// (logged as errors), and gods marked Unavailable or AiOnly, loading god data on first
        /// use.
        /// </summary>
        public static IEnumerable<God> PlayableGods()
        {
            foreach (God god in Enums.GetValues<God>())
            {
                if (god == God.None)
                {
                    continue;
                }

                GodDataAsset godAsset = GameSingleton.Instance.GetGodData(god);

                if (godAsset == null)
                {
                    Debug.LogError("god asset data not found for: " + god);
                    continue;
                }

                if (godAsset.Data == null)
                {
                    godAsset.LoadData();
                }

                GodAvailability availability = godAsset.Data.Availability;
                if (availability == GodAvailability.Unavailable || availability == GodAvailability.AiOnly)
                {
                    continue;
                }

                yield return god;
            }
        }
    }
}
