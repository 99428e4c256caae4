/*
 * Keeps the client-side player profile in step with the server and sends the player's deck, card,
 * shop and wheel commands back to it. The constructor binds server messages to iterator handlers.
 * The account-loaded handler builds the PlayerProfile, keeps it in m_playerProfile and publishes
 * it as OmgMain.PlayerProfile. Most later handlers push their change into that object through a
 * lambda given to ActionsDelaying.WhenDataLoaded, and each such lambda does nothing while
 * m_playerProfile is null. The rank and god-statistics handlers instead read OmgMain.PlayerProfile
 * at once and log an error when it is unset.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using Assets.Code.Game.Datas.Customisation;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using static Pelnerix.OMG.Games.TutorialPublicProtocol;
using Assets.Code.Core;
using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Network
{
  public class PlayerProfileSynchronizationFrame : MessageFrame
  {
    /// <summary>
    /// Built by OnPlayerAccountLoadedEvent and published as OmgMain.PlayerProfile, so both names
    /// refer to the same object. It is null until an account is loaded and again after Dispose, and
    /// the WhenDataLoaded lambdas test for that before touching it.
    /// </summary>
    protected PlayerProfile m_playerProfile;

    /// <summary>
    /// Binds each inbound message type to its handler. Each handler is an iterator method, so by C#
    /// rules none of its body runs until the returned IEnumerator is first advanced. This class
    /// does nothing with a message type that is missing from this list.
    /// </summary>
    public PlayerProfileSynchronizationFrame(IOmgConnection connection)
      : base(connection)
    {
      this.WhenReceiveEnqueue<PlayerAccountLoadedEvent>(new Func<PlayerAccountLoadedEvent, IEnumerator>(this.OnPlayerAccountLoadedEvent));
      this.WhenReceiveEnqueue<PlayerGodStatisticsLoadedEvent>(new Func<PlayerGodStatisticsLoadedEvent, IEnumerator>(this.OnPlayerGodStatisticsLoadedEvent));
      this.WhenReceiveEnqueue<PlayerSeasonalRankUpdateEvent>(new Func<PlayerSeasonalRankUpdateEvent, IEnumerator>(this.OnPlayerSeasonalRankUpdateEvent));
      this.WhenReceiveEnqueue<PlayerGodStatisticsUpdateEvent>(new Func<PlayerGodStatisticsUpdateEvent, IEnumerator>(this.OnPlayerGodStatisticsUpdateEvent));
      this.WhenReceiveEnqueue<ListCollectionCardsEvent>(new Func<ListCollectionCardsEvent, IEnumerator>(this.OnListCollectionCardsEvent));
      this.WhenReceiveEnqueue<EvolutiveCardsXpEvent>(new Func<EvolutiveCardsXpEvent, IEnumerator>(this.OnEvolutiveCardsXpEvent));
      this.WhenReceiveEnqueue<SaveDeckEvent>(new Func<SaveDeckEvent, IEnumerator>(this.OnSaveDeckEvent));
      this.WhenReceiveEnqueue<RemoveDeckEvent>(new Func<RemoveDeckEvent, IEnumerator>(this.OnRemoveDeckEvent));
      this.WhenReceiveEnqueue<PlayerKamasEvent>(new Func<PlayerKamasEvent, IEnumerator>(this.OnPlayerKamasEvent));
      this.WhenReceiveEnqueue<PlayerFragmentEvent>(new Func<PlayerFragmentEvent, IEnumerator>(this.OnPlayerFragmentEvent));
      this.WhenReceiveEnqueue<SelectCardBackEvent>(new Func<SelectCardBackEvent, IEnumerator>(this.OnSelectCardBackEvent));
      this.WhenReceiveEnqueue<PlayerGodDecksUnlockedEvent>(new Func<PlayerGodDecksUnlockedEvent, IEnumerator>(this.OnPlayerGodDecksUnlockedEvent));
      this.WhenReceiveEnqueue<PlayerWheelTokensEvent>(new Func<PlayerWheelTokensEvent, IEnumerator>(this.OnPlayerWheelTokensEvent));
      this.WhenReceiveEnqueue<RunWheelEvent>(new Func<RunWheelEvent, IEnumerator>(this.OnRunWheelEvent));
      this.WhenReceiveEnqueue<TutorialStateEvent>(new Func<TutorialStateEvent, IEnumerator>(this.OnTutorialStateEvent));
      this.WhenReceiveEnqueue<TutorialBlockEvent>(new Func<TutorialBlockEvent, IEnumerator>(this.OnTutorialBlockEvent));
      this.WhenReceiveEnqueue<ItemListEvent>(new Func<ItemListEvent, IEnumerator>(this.OnItemListEvent));
      this.WhenReceiveEnqueue<BalanceEvent>(new Func<BalanceEvent, IEnumerator>(this.OnBalanceEvent));
      this.WhenReceiveEnqueue<BuyItemResultEvent>(new Func<BuyItemResultEvent, IEnumerator>(this.OnBuyItemResultEvent));
      this.WhenReceiveEnqueue<BoosterContentEvent>(new Func<BoosterContentEvent, IEnumerator>(this.OnBoosterContentEvent));
      this.WhenReceiveEnqueue<ListShopPurchasesEvent>(new Func<ListShopPurchasesEvent, IEnumerator>(this.OnListShopPurchaseEvent));
      this.WhenReceiveEnqueue<OptionEvent>(new Func<OptionEvent, IEnumerator>(this.OnOptionEvent));
      this.WhenReceiveEnqueue<CustomisationCollectionEvent>(new Func<CustomisationCollectionEvent, IEnumerator>(this.OnCustomisationCollectionEvent));
      this.WhenReceiveEnqueue<CustomisationUnlockedEvent>(new Func<CustomisationUnlockedEvent, IEnumerator>(this.OnCustomisationUnlockedEvent));
      this.WhenReceiveEnqueue<VersionModificationEvent>(new Func<VersionModificationEvent, IEnumerator>(this.OnVersionModificationEvent));
    }

    /// <summary>
    /// The profile reference is cleared after base cleanup, so any WhenDataLoaded lambda that runs
    /// afterwards hits its null check and returns. OmgMain.PlayerProfile is not cleared here.
    /// </summary>
    public override void Dispose()
    {
      base.Dispose();
      this.m_playerProfile = null;
    }

    /// <summary>
    /// Builds a fresh PlayerProfile from the account snapshot, replacing any previous one, and
    /// publishes it globally before preferences and news are set up. Decks are converted inside a
    /// WhenDataLoaded lambda rather than inline. The Steam id is sent back to the server only when
    /// SteamManager reports it is initialized.
    /// </summary>
    private IEnumerator OnPlayerAccountLoadedEvent(PlayerAccountLoadedEvent msg)
    {
      UnityEngine.Debug.Log((object) ("[PlayerProfileSynchronizationFrame] load player account :  " + msg.NickName));
      this.m_playerProfile = new PlayerProfile(msg.Hash, msg.NickName, msg.AccountType, msg.Admin);
      this.m_playerProfile.Kamas = (uint) msg.Kamas;
      this.m_playerProfile.SetPlayerRank(msg.SeasonRank);
      this.m_playerProfile.TutoStep = TutoManager.Step(msg.TutorialStep);
      this.m_playerProfile.WheelTokens = (uint) msg.WheelTokens;
      this.m_playerProfile.FirstDraft = msg.FirstDraft;
      // An absent SelectedCardBack is passed on as a null CardBackId, so "none chosen" stays
      // distinct from every real id.
      CardBackId? cardBackId = new CardBackId?();
      if (msg.HasSelectedCardBack)
        cardBackId = new CardBackId?((CardBackId) msg.SelectedCardBack);
      this.m_playerProfile.SetCardBack(cardBackId);
      // Unlocked god decks arrive as raw ints and are cast straight to God. C# enum casts do no
      // range check, so an int outside the enum still becomes a God value.
      List<God> unlockedGod = ((IEnumerable<int>) msg.GodDecksUnlockedList).Select<int, God>((Func<int, God>) (x => (God) x)).ToList<God>();
      this.m_playerProfile.SetGodsState(unlockedGod);
      this.m_playerProfile.SetTutorialBlocks(msg.TutorialBlocksList);
      // Seasons awaiting a reward are sorted ascending by numeric value before being stored; for
      // example, server ids 5, 2, 9 become 2, 5, 9.
      List<SeasonId> seasonsToReward = msg.SeasonsToRewardList.Select<int, SeasonId>(i => new SeasonId((uint) i)).ToList<SeasonId>();
      seasonsToReward.Sort((id, seasonId) => id.Value.CompareTo(seasonId.Value));
      this.m_playerProfile.SeasonsToReward = seasonsToReward;
      // The profile is assigned to OmgMain before PlayerPreferences and the news manager are
      // initialised, so the global profile is already set when those calls run.
      OmgMain.PlayerProfile = this.m_playerProfile;
      PlayerPreferences.FromServer(msg.ClientPrefs);
      PlayerPreferences.LoadPlayerPrefs();
      OmgMain.SetupNewsManager();
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        // Re-checking the field covers a Dispose that happens before this lambda runs; in that
        // case the decks are ignored.
        if (this.m_playerProfile == null)
          return;
        // Each DeckInfo goes through Convert, so cards that DeckValidator rejects are dropped. The
        // whole converted list is handed to SetCustomDecks in one call.
        List<Deck> decks = msg.DecksList.Select<DeckInfo, Deck>((Func<DeckInfo, Deck>) (d => PlayerProfileSynchronizationFrame.Convert(d))).ToList<Deck>();
        this.m_playerProfile.SetCustomDecks(decks);
      }));
      if (SteamManager.Initialized)
        this.SendSteamId();
      yield return (object) null;
    }

    private void SendSteamId()
    {
      // Reads the id from SteamManager.Instance, so it must only be called once
      // SteamManager.Initialized is true, as the account handler checks.
      SteamUserIdCmd steamUserIdCmd = SteamUserIdCmd.CreateBuilder().SetSteamId(SteamManager.Instance.SteamId).Build();
      this.m_connection.Send((MessageLite) steamUserIdCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    /// <summary>
    /// Server tutorial step numbers are mapped through TutoManager.Step before being stored, the
    /// same mapping used on account load.
    /// </summary>
    private IEnumerator OnTutorialStateEvent(TutorialStateEvent msg)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        this.m_playerProfile.TutoStep = TutoManager.Step(msg.Step);
      }));
      yield break;
    }

    private IEnumerator OnTutorialBlockEvent(TutorialBlockEvent msg)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        // Uses the same SetTutorialBlocks call as the account load, now with the block list from
        // this message.
        this.m_playerProfile.SetTutorialBlocks(msg.BlockList);
      }));
      yield break;
    }

    /// <summary>
    /// Acts immediately on OmgMain.PlayerProfile rather than through WhenDataLoaded. A rank update
    /// that arrives before the account is loaded is therefore logged as an error and not applied
    /// later.
    /// </summary>
    private IEnumerator OnPlayerSeasonalRankUpdateEvent(PlayerSeasonalRankUpdateEvent msg)
    {
      UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Rank updated");
      if (OmgMain.PlayerProfile == null)
        UnityEngine.Debug.LogError((object) "[PlayerProfileSynchronizationFrame] Player profile is not initialized.");
      else
        OmgMain.PlayerProfile.SetPlayerRank(msg.NewRank);
      yield return (object) null;
    }

    private IEnumerator OnPlayerGodStatisticsLoadedEvent(PlayerGodStatisticsLoadedEvent msg)
    {
      UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Loaded god statistics: {0}.", (object) msg.AllGodStatsCount);
      if (OmgMain.PlayerProfile == null)
      {
        UnityEngine.Debug.LogError((object) "[PlayerProfileSynchronizationFrame] Player profile is not initialized.");
      }
      else
      {
        // Statistics entries are applied one by one through SetGodStats; an empty list changes
        // nothing.
        foreach (PlayerGodStatistics allGodStats in msg.AllGodStatsList)
          OmgMain.PlayerProfile.SetGodStats(allGodStats);
      }
      yield return (object) null;
    }

    private IEnumerator OnPlayerGodStatisticsUpdateEvent(PlayerGodStatisticsUpdateEvent msg)
    {
      // The god field is cast to God only for the log text.
      UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Updated god statistics: {0}.", (object) (God) msg.GodStat.God);
      if (OmgMain.PlayerProfile == null)
        UnityEngine.Debug.LogError((object) "[PlayerProfileSynchronizationFrame] Player profile is not initialized.");
      else
        OmgMain.PlayerProfile.SetGodStats(msg.GodStat);
      yield return (object) null;
    }

    /// <summary>
    /// BalanceEvent carries kamas together with fragments and boosters. This handler still takes
    /// the single kamas amount and forwards its FromReward flag along with it.
    /// </summary>
    [Obsolete("PlayerKamasEvent is replaced by BalanceEvent.")]
    private IEnumerator OnPlayerKamasEvent(PlayerKamasEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Received player kamas: {0}, fromReward={1}", (object) m.Kamas, (object) m.FromReward);
        this.m_playerProfile.SetKamas((uint) m.Kamas, m.FromReward);
      }));
      yield break;
    }

    /// <summary>
    /// Same pattern as the kamas handler: the token count and its FromReward flag go to
    /// SetWheelTokens once the profile exists.
    /// </summary>
    private IEnumerator OnPlayerWheelTokensEvent(PlayerWheelTokensEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Received player wheel tokens: {0}, fromReward={1}", (object) m.WheelTokens, (object) m.FromReward);
        this.m_playerProfile.SetWheelTokens((uint) m.WheelTokens, m.FromReward);
      }));
      yield break;
    }

    /// <summary>
    /// Fragment counts follow the same path into SetFragments, together with their FromReward flag.
    /// </summary>
    private IEnumerator OnPlayerFragmentEvent(PlayerFragmentEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Received player fragments: {0}, fromReward={1}", (object) m.Fragments, (object) m.FromReward);
        this.m_playerProfile.SetFragments((uint) m.Fragments, m.FromReward);
      }));
      yield break;
    }

    private IEnumerator OnPlayerGodDecksUnlockedEvent(PlayerGodDecksUnlockedEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Received player unlocked decks update: {0}", (object) m.UnlockedList);
        // Uses the same unchecked int-to-God cast as the account handler, replacing the whole
        // unlock state with this list.
        List<God> unlockedGod = ((IEnumerable<int>) m.UnlockedList).Select<int, God>((Func<int, God>) (x => (God) x)).ToList<God>();
        this.m_playerProfile.SetGodsState(unlockedGod);
      }));
      yield break;
    }

    /// <summary>
    /// On success, the server's copy of the deck is converted and added to the profile. On failure,
    /// only an error text reaches the profile and no deck is added.
    /// </summary>
    private IEnumerator OnSaveDeckEvent(SaveDeckEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Received player save deck: {0}", (object) m.Deck.Uuid);
        if (m.Success)
          this.m_playerProfile.AddCustomDeck(PlayerProfileSynchronizationFrame.Convert(m.Deck));
        else
          this.m_playerProfile.ErrorOnSavingCustomDeck("cannot save deck");
      }));
      yield break;
    }

    private IEnumerator OnRemoveDeckEvent(RemoveDeckEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Received player remove deck: {0}", (object) m.DeckId);
        // The uuid is turned into a Guid and cast to DeckPresetId, the same form Convert gives
        // deck ids, so RemoveCustomDeck can match a deck loaded earlier.
        if (m.Success)
          this.m_playerProfile.RemoveCustomDeck((DeckPresetId) m.DeckId.ToGuid());
        else
          this.m_playerProfile.ErrorOnRemovingCustomDeck("cannot remove deck " + (object) m.DeckId.ToGuid());
      }));
      yield break;
    }

    /// <summary>
    /// Builds a Deck from the server's quantity-grouped lists. Card ids are first expanded into one
    /// entry per copy. The deck then starts empty and gains each copy only when
    /// DeckValidator.CanAddCard returns Valid, so copies that break deck rules are dropped silently
    /// instead of failing the whole deck.
    /// </summary>
    public static Deck Convert(DeckInfo d)
    {
      // Capacity is the total copy count. For example, 2 single ids, 1 double and 1 triple give 2
      // + 2 + 3 = 7 entries, such as a, b, c, c, d, d, d.
      List<TradingCardId> cards = new List<TradingCardId>(d.CardsWithQty1Count + d.CardsWithQty2Count * 2 + d.CardsWithQty3Count * 3);
      foreach (uint cardId in d.CardsWithQty1List)
        cards.Add(new TradingCardId(cardId));
      foreach (uint cardId in d.CardsWithQty2List)
        cards.AddRepeated<TradingCardId>(new TradingCardId(cardId), 2);
      foreach (uint cardId in d.CardsWithQty3List)
        cards.AddRepeated<TradingCardId>(new TradingCardId(cardId), 3);
      // The deck is created with no cards so that every copy passes through the validator, which
      // checks each card against the deck as built so far.
      Deck deck = Deck.Custom((DeckPresetId) d.Uuid.ToGuid(), (God) d.GodId, d.Name, Enumerable.Empty<TradingCardId>());
      // Order matters: singles are tried before doubles and triples, so when a limit is reached it
      // is the later copies that get rejected.
      for (int index = 0; index < cards.Count; ++index)
      {
        TradingCardId param = cards[index];
        if (DeckValidator.CanAddCard(param, deck) == DeckValidator.CardValidity.Valid)
          deck.addCard(param);
      }
      return deck;
    }

    /// <summary>
    /// Turns the collection message into an id-to-quantity map plus a set of new card ids. It then
    /// either merges them into the existing collection when Incremental is set, or replaces the
    /// whole collection.
    /// </summary>
    private IEnumerator OnListCollectionCardsEvent(ListCollectionCardsEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Receive player cards (incremental: {0}): {1} distinct, {2} new", (object) m.Incremental, (object) (m.CardsWithQty1Count + m.CardsWithQty2Count + m.CardsWithQty3Count + m.CardsWithQtyAfterCount), (object) m.NewCardsCount);
        // This value only pre-sizes the map; the map ends up with one entry per distinct id.
        Dictionary<TradingCardId, int> cards = new Dictionary<TradingCardId, int>(m.CardsWithQty1Count + m.CardsWithQty2Count * 2 + m.CardsWithQty3Count * 3 + m.CardsWithQtyAfterCount * 4);
        // Dictionary.Add throws if a card id appears in two of these lists, so each id has to come
        // in exactly one list.
        foreach (uint id in (IEnumerable<uint>) m.CardsWithQty1List)
          cards.Add(new TradingCardId(id), 1);
        foreach (uint id in (IEnumerable<uint>) m.CardsWithQty2List)
          cards.Add(new TradingCardId(id), 2);
        foreach (uint id in (IEnumerable<uint>) m.CardsWithQty3List)
          cards.Add(new TradingCardId(id), 3);
        // Quantities above three arrive as a flat list of id, quantity pairs, read two entries at
        // a time. For example, 17, 5, 42, 9 gives card 17 with 5 copies and card 42 with 9. The
        // list length must be even, or the last read goes past the end.
        for (int cardsWithQtyAfterCount = m.CardsWithQtyAfterCount, index = 0; index < cardsWithQtyAfterCount; index += 2)
          cards.Add(new TradingCardId(m.GetCardsWithQtyAfter(index)), (int) m.GetCardsWithQtyAfter(index + 1));
        // A set is used, so an id repeated in NewCardsList counts once.
        HashSet<TradingCardId> newCards = new HashSet<TradingCardId>();
        for (int index = 0, count = m.NewCardsList.Count; index < count; ++index)
          newCards.Add(new TradingCardId(m.NewCardsList[index]));
        if (m.Incremental)
          this.m_playerProfile.UpdateCards(cards, newCards);
        else
          this.m_playerProfile.SetCards(cards, newCards);
      }));
      yield break;
    }

    private IEnumerator OnEvolutiveCardsXpEvent(EvolutiveCardsXpEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.LogFormat("[PlayerProfileSynchronizationFrame] Receive evolutive cards: {0}", (object) m.CardXpCount);
        // The whole message is handed to the profile; only the entry count is logged.
        this.m_playerProfile.SetEvolutiveCards(m);
      }));
      yield break;
    }

    private IEnumerator OnSelectCardBackEvent(SelectCardBackEvent msg)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Received card back.");
        CardBackId? nullable = new CardBackId?();
        // Same rule as on account load: an absent card back becomes null.
        if (msg.HasSelectedCardBack)
          nullable = new CardBackId?((CardBackId) msg.SelectedCardBack);
        this.m_playerProfile.SetCardBack(nullable);
      }));
      yield break;
    }

    private IEnumerator OnItemListEvent(ItemListEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Received shop item list.");
        // The server's shop item list goes to the profile unchanged.
        this.m_playerProfile.SetShopItemList(m.ItemsList);
      }));
      yield break;
    }

    private IEnumerator OnBalanceEvent(BalanceEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Received balance.");
        // Kamas, fragments and the booster list reach the profile together in one OnBalance call.
        this.m_playerProfile.OnBalance(m.Kama, m.Fragment, m.BoosterList);
      }));
      yield break;
    }

    private IEnumerator OnBuyItemResultEvent(BuyItemResultEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Received buy item result.");
        // The whole buy result goes to the profile, which decides what changes.
        this.m_playerProfile.OnBuyItemResultEvent(m);
      }));
      yield break;
    }

    private IEnumerator OnListShopPurchaseEvent(ListShopPurchasesEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Received shop purchases list.");
        // The purchases list is stored as received.
        this.m_playerProfile.SetPurchasedShopItems(m.PurchasesList);
      }));
      yield break;
    }

    /// <summary>
    /// Runs immediately without waiting for a profile; it only switches the challenge UI on or off
    /// from the AllowChallengeUI flag.
    /// </summary>
    private IEnumerator OnOptionEvent(OptionEvent m)
    {
      UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Receive options.");
      OmgMain.Challenge.Active(m.AllowChallengeUI);
      yield break;
    }

    /// <summary>
    /// Handles a single unlock immediately, not through WhenDataLoaded, and uses m_playerProfile
    /// directly. The lookup result is compared through UnityEngine.Object's equality operator; an
    /// id that finds nothing is logged and skipped.
    /// </summary>
    private IEnumerator OnCustomisationUnlockedEvent(CustomisationUnlockedEvent m)
    {
      Customisation custo = OmgMain.CustomisationDictionary.GetCustomisation(m.CustomisationId);
      if ((UnityEngine.Object) custo != (UnityEngine.Object) null)
      {
        this.m_playerProfile.AddCustomisation(custo);
      }
      else
      {
        UnityEngine.Debug.LogErrorFormat("[PlayerProfileSynchronizationFrame] Customisation {0} doesn't exist.", (object) m.CustomisationId);
        yield break;
      }
    }

    /// <summary>
    /// Rebuilds the unlocked customisations from scratch and then repairs saved slot choices. The
    /// profile gets a new structure seeded with the default unlocks, and every seen and new id is
    /// added to it. Afterwards, each god's saved slot selection in PlayerPreferences is checked
    /// against the dictionary and either pruned or reset to defaults.
    /// </summary>
    private IEnumerator OnCustomisationCollectionEvent(CustomisationCollectionEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        // Seen and new ids are merged into one list and both are treated as unlocked. An id
        // present in both lists is passed to AddCustomisation twice.
        List<uint> customisationIds = m.SeenList.ToList<uint>();
        uint[] newIds = m.NewList.ToArray<uint>();
        customisationIds.AddRange(newIds);
        // The structure is replaced before anything is added, so customisations the server no
        // longer reports drop out. Only the defaults carry over.
        this.m_playerProfile.UnlockedCustomisations = PlayerProfileSynchronizationFrame.CreateCustomisationStructure();
        foreach (uint id in customisationIds)
        {
          Customisation custo = OmgMain.CustomisationDictionary.GetCustomisation(id);
          if ((UnityEngine.Object) custo != (UnityEngine.Object) null)
            this.m_playerProfile.AddCustomisation(custo);
          else
            UnityEngine.Debug.LogErrorFormat("[PlayerProfileSynchronizationFrame] Customisation {0} doesn't exist.", (object) id);
        }
        foreach (God god in Enums.GetValues<God>())
        {
          // God value 0 is skipped for slot checks, although CreateCustomisationStructure still
          // builds an entry for it.
          if (god != (God) 0)
          {
            // The selection is copied, so the loop below reads a separate map rather than the one
            // returned by PlayerPreferences.
            Dictionary<CustomisationSlotType, uint> selectedCustos = new Dictionary<CustomisationSlotType, uint>(PlayerPreferences.GetSelectedCustos(god));
            switch (OmgMain.CustomisationDictionary.CheckSlotsValidity(selectedCustos))
            {
              // A valid selection keeps only the slots whose customisation id still resolves. For
              // example, slots A:10 and B:99 with 99 unknown are saved back as just A:10.
              case CustomisationDictionary.SlotsValidity.Valid:
                Dictionary<CustomisationSlotType, uint> existingCustos = new Dictionary<CustomisationSlotType, uint>();
                foreach (KeyValuePair<CustomisationSlotType, uint> keyValuePair in selectedCustos)
                {
                  if ((UnityEngine.Object) OmgMain.CustomisationDictionary.GetCustomisation(keyValuePair.Value) != (UnityEngine.Object) null)
                    existingCustos.Add(keyValuePair.Key, keyValuePair.Value);
                }
                PlayerPreferences.SetSelectedCusto(god, existingCustos);
                continue;
              // If any slot is unset, the whole selection for that god falls back to the default
              // customisations.
              case CustomisationDictionary.SlotsValidity.SlotNotSet:
                UnityEngine.Debug.LogWarningFormat("[PlayerProfileSynchronizationFrame] Slots are not valid, set all default values: {0}", (object) CustomisationDictionary.SlotsValidity.SlotNotSet);
                Dictionary<CustomisationSlotType, uint> custos = OmgMain.CustomisationDictionary.DefaultCustomisations.GetCustos(god);
                PlayerPreferences.SetSelectedCusto(god, custos);
                continue;
              // Any other validity result leaves the saved selection untouched.
              default:
                continue;
            }
          }
        }
      }));
      yield break;
    }

    /// <summary>
    /// Builds a map from God to CustomisationType to an id list, with an empty list for every God
    /// and every CustomisationType value. Later indexer lookups therefore find a list instead of
    /// throwing. It then fills in the default unlocked customisations.
    /// </summary>
    private static Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>> CreateCustomisationStructure()
    {
      Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>> structure = new Dictionary<God, Dictionary<CustomisationType, List<CustomisationId>>>();
      Array values = Enum.GetValues(typeof (CustomisationType));
      foreach (God key in Enums.GetValues<God>())
      {
        Dictionary<CustomisationType, List<CustomisationId>> listsByType = new Dictionary<CustomisationType, List<CustomisationId>>();
        // Enum.GetValues yields boxed values, which are unboxed to int before the cast; this
        // requires CustomisationType's underlying type to be int.
        foreach (object obj in values)
          listsByType.Add((CustomisationType) (int) obj, new List<CustomisationId>());
        structure.Add(key, listsByType);
      }
      List<Customisation> defaultUnlocked = OmgMain.CustomisationDictionary.DefaultCustomisations.DefaultUnlocked;
      for (int index = 0; index < defaultUnlocked.Count; ++index)
      {
        Customisation customisation = defaultUnlocked[index];
        God god = customisation.Data.God;
        CustomisationType type = customisation.Data.Type;
        List<CustomisationId> customisationIdList = structure[god][type];
        // The Contains check keeps each default id at most once per list, even if DefaultUnlocked
        // lists it twice.
        if (!customisationIdList.Contains(customisation.Id))
          customisationIdList.Add(customisation.Id);
      }
      return structure;
    }

    private IEnumerator OnBoosterContentEvent(BoosterContentEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
        {
          return;
        }
        else
        {
          UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Receive booster content.");
          this.m_playerProfile.OnBoosterContentEvent(m);
          // After the opened booster's content reaches the profile, the stored count for that
          // booster type drops by one; a count of 3 becomes 2. GetIfExists supplies 0 when the
          // type has no entry.
          this.m_playerProfile.SetBoosterCount((BoosterId) m.BoosterType, (uint) ((int) this.m_playerProfile.Boosters.GetIfExists<BoosterId, int>((BoosterId) m.BoosterType, 0) - 1));
        }
      }));
      yield break;
    }

    private IEnumerator OnVersionModificationEvent(VersionModificationEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Receive Version Modification.");
        // The whole message goes to the profile.
        this.m_playerProfile.OnVersionModificationEvent(m);
      }));
      yield break;
    }

    private IEnumerator OnRunWheelEvent(RunWheelEvent m)
    {
      ActionsDelaying.WhenDataLoaded.Execute((Action) (() =>
      {
        if (this.m_playerProfile == null)
          return;
        UnityEngine.Debug.Log((object) "[PlayerProfileSynchronizationFrame] Receive run wheel event");
        // The wheel result goes to the profile, which applies it.
        this.m_playerProfile.OnRunWheelEvent(m);
      }));
      yield break;
    }

    public void removeDeckCmd(Deck deck)
    {
      // Sends the deck's Guid id as a uuid. The local removal happens in OnRemoveDeckEvent, once
      // the server reports success.
      RemoveDeckCmd removeDeckCmd = RemoveDeckCmd.CreateBuilder().SetUuid(deck.Id.Value.ToUuid()).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) removeDeckCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void saveDeckCmd(Deck deck)
    {
      // Card ids are sent as raw uint values, one per entry in deck.CardGuids, rather than as the
      // quantity-grouped lists that DeckInfo uses. The outcome comes back as SaveDeckEvent.
      SaveDeckCmd saveDeckCmd = SaveDeckCmd.CreateBuilder().SetDeckId(deck.Id.Value.ToUuid()).SetGodId((int) deck.God).SetName(deck.Name).AddRangeCards(deck.CardGuids.Select<TradingCardId, uint>((Func<TradingCardId, uint>) (c => c.Value))).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) saveDeckCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void createBuyCardCmd(TradingCard card)
    {
      // Like most commands here, this is sent through OmgMain.Connection rather than this frame's
      // own connection.
      BuyCardCmd buyCardCmd = BuyCardCmd.CreateBuilder().SetTradingCardId(card.Id.Value).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) buyCardCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void createSellCardCmd(TradingCard card, bool doNotUseBonuses)
    {
      // The doNotUseBonuses flag is forwarded exactly as given.
      SellCardCmd sellCardCmd = SellCardCmd.CreateBuilder().SetTradingCardId(card.Id.Value).SetDoNotUseBonuses(doNotUseBonuses).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) sellCardCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void createBuyEvolutiveCardXpCmd(EvolutiveCardId id)
    {
      EvolutiveCardBuyXpCmd cardBuyXpCmd = EvolutiveCardBuyXpCmd.CreateBuilder().SetEvolutiveCardId(id.Value).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) cardBuyXpCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void createSelectCardBackCmd(CardBackId id)
    {
      SelectCardBackCmd selectCardBackCmd = SelectCardBackCmd.CreateBuilder().SetSelectedCardBack(id.Value).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) selectCardBackCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void createAutoRecycleCmd()
    {
      AutoRecycleCmd autoRecycleCmd = AutoRecycleCmd.CreateBuilder().Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) autoRecycleCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void ListCardsCmd()
    {
      ListCollectionCardsCmd collectionCardsCmd = ListCollectionCardsCmd.CreateBuilder().Build();
      // Uses this frame's own connection; the reply is handled by OnListCollectionCardsEvent.
      this.m_connection.Send((MessageLite) collectionCardsCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void BuyItemCmd(ShopEntryId itemId, int quantity)
    {
      // The quantity is cast from int to uint for the message field.
      BuyItemCmd buyItemCmd = Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemCmd.CreateBuilder().SetItemId(itemId.Value).SetQuantity((uint) quantity).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) buyItemCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void OpenBoosterCmd(BoosterId type)
    {
      // The result arrives as BoosterContentEvent, whose handler lowers the local booster count by
      // one.
      OpenBoosterCmd openBoosterCmd = Pelnerix.OMG.Games.ShopPublicProtocol.OpenBoosterCmd.CreateBuilder().SetBoosterType(type.Value).Build();
      ((IConnection) OmgMain.Connection).Send((MessageLite) openBoosterCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }

    public void RunWheelCmd()
    {
      RunWheelCmd runWheelCmd = Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelCmd.CreateBuilder().Build();
      // Sent on this frame's own connection; the reply is handled by OnRunWheelEvent.
      this.m_connection.Send((MessageLite) runWheelCmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
    }
  }
}
