using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Assets.Code.Chat;
using Assets.Code.Core.Haapi;
using Assets.Code.Game.Cards;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Leaderboard;
using Assets.Code.Game.Main;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.Quests;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Defy;
using Assets.Code.Game.UI.FastChat;
using System;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Static registry of game services, network frames, factories and fight state, shared across
/// states.
/// </summary>
public static class OmgMain
{
	private static bool m_initialized = false;

	/// <summary>
	/// Game object that disable board input unconditionally
	/// </summary>
	private static readonly List<GameObject> m_boardInputDisableBy = new List<GameObject>(2);

	public static event Action OnPlayerProfileLoaded;

	/// <summary>
	/// Gets or sets the configuration.
	/// </summary>
	/// <value>
	/// The configuration.
	/// </value>
	public static ApplicationConf Configuration { get; set; }

	/// <summary>
	/// Gets or sets the connection.
	/// </summary>
	/// <value>
	/// The connection.
	/// </value>
	public static IOmgConnection Connection { get; set; }

	/// <summary>
	/// Gets or sets the chat.
	/// </summary>
	/// <value>
	/// The chat.
	/// </value>
	public static Chat Chat { get; set; }

	public static FastChat FastChat { get; set; }

	/// <summary>
	/// Gets the haapi shop manager frame.
	/// </summary>
	public static HaapiShopManagerFrame HaapiShopManagerFrame { get; private set; }

	/// <summary>
	/// Gets the leaderboard manager frame.
	/// </summary>
	public static LeaderboardManagerFrame LeaderboardManagerFrame { get; private set; }

	public static readonly QuestManager QuestManager = new QuestManager();
	public static readonly OfferingsManager OfferingsManager = new OfferingsManager();
	public static readonly CardTargetValidator CardTargetValidator = new CardTargetValidator();
	public static readonly CardTargetAffectedSelector CardTargetAffectedSelector = new CardTargetAffectedSelector();

	public static CardAnimationMovementDictionnary CardMovementDictionnary;

	///<summary>
	/// Gets the <see cref="PlayerProfileSynchronizationFrame"/>
	///</summary>
	public static PlayerProfileSynchronizationFrame PlayerProfileSynchroFrame { get; private set; }

	public static Pelnerix.OMG.Network.QuestFrame QuestFrame { get; private set; }
	public static Pelnerix.OMG.Network.OfferingsFrame OfferingsFrame { get; private set; }

	public static NewsManager NewsManager
	{
		get { return m_newsManager; }
	}

	public static DirectChallenge Challenge = new DirectChallenge();

	private static NewsManager m_newsManager;
	private static PlayerProfile m_playerProfile;

	/// <summary>
	/// This function instantiates a News Manager and requests the news.
	/// </summary>
	public static void SetupNewsManager()
	{
		m_newsManager = new NewsManager();
        m_newsManager.RequestNews();
    }

	/// <summary>
	/// Gets or sets the player profile.
	/// </summary>
	/// <value>
	/// The player profile.
	/// </value>
	public static PlayerProfile PlayerProfile {
		get {
			return m_playerProfile;
		}
		set {
			Debug.Log("Set Player Profile; changed=" + (m_playerProfile != value));
			// The event fires only when the reference changes; setting the same profile again does
			// nothing.
			if(m_playerProfile != value) {
				m_playerProfile = value;
				OnPlayerProfileLoaded.SafeInvoke();
			}
		}
	}

	/// <summary>
	/// Initializes this instance.
	/// </summary>
	public static void Initialize()
	{
		// Guards against subscribing RegisterPlayerProfileEvents more than once.
		if (m_initialized)
			return;

		m_initialized = true;

		OnPlayerProfileLoaded += RegisterPlayerProfileEvents;
	}

	/// <summary>
	/// Disposes any frames bound to an earlier connection before binding new ones, so each frame
	/// type has a single live instance.
	/// </summary>
	public static void AttachFramesTo(IOmgConnection connection)
	{
		if (HaapiShopManagerFrame != null)
		{
			HaapiShopManagerFrame.Dispose();
		}
		HaapiShopManagerFrame = new HaapiShopManagerFrame(connection);

		if (LeaderboardManagerFrame != null)
		{
			LeaderboardManagerFrame.Dispose();
		}
		LeaderboardManagerFrame = new LeaderboardManagerFrame(connection);

		if (PlayerProfileSynchroFrame != null)
		{
			PlayerProfileSynchroFrame.Dispose();
		}
		PlayerProfileSynchroFrame = new PlayerProfileSynchronizationFrame(connection);

		if (QuestFrame != null)
		{
			QuestFrame.Dispose();
		}
		QuestFrame = new Pelnerix.OMG.Network.QuestFrame(connection);

		if (OfferingsFrame != null)
		{
			OfferingsFrame.Dispose();
		}
		OfferingsFrame = new Pelnerix.OMG.Network.OfferingsFrame(connection);
	}
	
	/// <summary>
	/// Gets or sets the front game UI.
	/// </summary>
	/// <value>
	/// The front game UI.
	/// </value>
	public static FrontGameUI FrontGameUI { get; set; }

	/// <summary>
	/// Gets or sets the board synchronized state.
	/// </summary>
	/// <value>
	/// The board synchronized state.
	/// </value>
	public static BoardSynchronizedState BoardSynchronizedState { get; set; }

	/// <summary>
	/// Gets or sets the DynamicCardValues.
	/// </summary>
	/// <value>
	/// The card values.
	/// </value>
	public static DynamicCardValuesDictionary DynamicCardValuesDictionary { get; set; }

	/// <summary>
	/// Gets or sets the playground.
	/// </summary>
	/// <value>
	/// The playground.
	/// </value>
	public static PlaygroundView Playground { get; set; }

	/// <summary>
	/// Gets or sets the tooltip factory.
	/// </summary>
	/// <value>
	/// The tooltip factory.
	/// </value>
	public static TooltipFactory TooltipFactory { get; set; }

	/// <summary>
	/// Gets or sets the prefab factory.
	/// </summary>
	/// <value>
	/// The prefab factory.
	/// </value>
	public static PrefabFactory PrefabFactory { get; set; }

	/// <summary>
	/// Gets or sets the offerings factory.
	/// </summary>
	/// <value>
	/// The offerings factory.
	/// </value>
	public static OfferingsFactory OfferingsFactory { get; set; }

	/// <summary>
	/// Gets or sets the boosters factory.
	/// </summary>
	/// <value>
	/// The boosters factory.
	/// </value>
	public static BoostersFactory BoostersFactory { get; set; }

	/// <summary>
	/// Gets or sets the deck configuration.
	/// </summary>
	/// <value>
	/// The deck configuration.
	/// </value>
	public static DeckConfiguration DeckConfiguration { get; set; }

	/// <summary>
	/// Gets or sets the customisation dictionary.
	/// </summary>
	/// <value>
	/// The customisation dictionary.
	/// </value>
	public static CustomisationDictionary CustomisationDictionary { get; set; }

	/// <summary>
	/// Gets or sets the god dialogs dictionary.
	/// </summary>
	/// <value>
	/// The god dialogs dictionary.
	/// </value>
	public static GodDialogsDictionary GodDialogsDictionary { get; set; }

	/// <summary>
	/// Gets or sets the match tooltip factory.
	/// </summary>
	/// <value>
	/// The match tooltip factory.
	/// </value>
	public static MatchTooltipFactory MatchTooltipFactory { get; set; }

	/// <summary>
	/// Gets or sets the match prefabs factory.
	/// </summary>
	/// <value>
	/// The match prefabs factory.
	/// </value>
	public static MatchPrefabsFactory MatchPrefabsFactory { get; set; }

	/// <summary>
	/// Gets or sets the dofus dictionary.
	/// </summary>
	/// <value>
	/// The dofus dictionary.
	/// </value>
	public static DofusDictionary DofusDictionary { get; set; }

	public static ScriptManager ScriptManager { get; set; }

	public static CardScriptDictionary CardScriptDictionary { get; set; }

	public static FightObjectScriptDictionary FightObjectScriptDictionary { get; set; }

	public static BoardCellEffectDictionary BoardCellEffectDictionary { get; set; }

	public static Camera CameraBoard { get; set; }


	/// <summary>
	/// Maps a player index to a side through FightInfo, which must be set.
	/// </summary>
	public static HandView GetHandView(int playerIndex)
	{
		return GetHandView(FightInfo.GetSide(playerIndex));
	}


	/// <exception cref="System.ComponentModel.InvalidEnumArgumentException"></exception>
	public static HandView GetHandView(FightSide side)
	{
		switch (side)
		{
			case FightSide.Allied:
				return FrontGameUI.PlayerHandView;
			case FightSide.Opponent:
				return FrontGameUI.OpponentHandView;
			default:
				throw new System.ComponentModel.InvalidEnumArgumentException();
		}
	}

	public static int DisableBoardInputCount
	{
		get { return m_boardInputDisableBy.Count; }
	}

	public static bool BoardInputDisableByContains(GameObject obj)
	{
		return m_boardInputDisableBy.Contains(obj);
	}

	public static void DisableBoardInput(bool disable, GameObject by)
	{
		if(disable)
		{
			// Add allows duplicates while Remove drops a single occurrence, so disable and enable
			// calls must be paired.
			m_boardInputDisableBy.Add(by);
		}
		else
		{
			m_boardInputDisableBy.Remove(by);
		}

		// Save some time by accessing direstly the controller, we should use the event but this ui controller
		// depends on the board, so the board can't depend on it
		FrontGameUI ui = OmgMain.FrontGameUI;
		if(ui != null)
		{
			// UI raycasts are on only when no object is blocking input, e.g. two disables and one
			// enable still leave them off.
			ui.BlockRaycasts = m_boardInputDisableBy.Count <= 0;
		}

		PlaygroundView playground = OmgMain.Playground;
		if(playground != null && playground.Board != null)
		{
			playground.Board.UpdateInputsState();
		}
	}

	/// <summary>
	/// Gets or sets the match summary.
	/// </summary>
	/// <value>
	/// The match summary.
	/// </value>
	public static MatchSummary MatchSummary { get; set; }

	/// <summary>
	/// Gets or sets the fight info.
	/// </summary>
	/// <value>
	/// The match info.
	/// </value>
	public static FightInfo FightInfo { get; set; }

	/// <summary>
	/// Gets or sets the end fight.
	/// </summary>
	/// <value>
	/// The end fight.
	/// </value>
	public static EndResultWaiter EndFight { get; set; }

	/// <summary>
	/// Gets or sets the audio manager.
	/// </summary>
	/// <value>
	/// The audio manager.
	/// </value>
	public static AudioManager AudioManager { get; set; }

	public static void ClearFightInfo()
	{
		MatchSummary = null;
		FightInfo = null;
		EndFight = null;
	}

	/// <summary>
	/// Looks first on the board, then among the fighters; None when the id is in neither or the
	/// object is not of type T.
	/// </summary>
	public static Option<T> GetObjectWithId<T>(int fightObjectId) where T : class
	{
		Option<T> obj = GetFightObject<T>(fightObjectId);
		if (!obj.HasValue)
		{
			obj = GetFighter<T>(fightObjectId);
		}
		return obj;
	}

	public static Option<T> GetFightObject<T>(int fightObjectId) where T : class
	{
		// Needs Playground and its Board to be set.
		FightObject fightObject = Playground.Board.GetFightObject(fightObjectId);
		if (fightObject != null && fightObject is T)
		{
			return Option.Some<T>(fightObject as T);
		}
		return Option.None<T>();
	}

	public static Option<T> GetFighter<T>(int fightObjectId) where T : class
	{
		Fighter fighter = FightInfo.GetFighter(fightObjectId);
		if(fighter != null && fighter is T)
		{
			return Option.Some<T>(fighter as T);
		}
		return Option.None<T>();
	}

	public static void InstantiateCard(ICardInstance card, Fighter fighter, com.pelnerix.omg.data.CardLocation from, com.pelnerix.omg.data.CardLocation to, bool doAnimation)
	{
		CardView instance = PrefabFactory.CreateCardView(card, fighter);
		instance.SetCardBack(fighter.Customisations.cardBack);
		instance.gameObject.SetActive(false);

		CardAnimationParameter param = new CardAnimationParameter(instance, from, to);
		param.DoAnimation = doAnimation;

		param.Compute();
		FrontGameUI.CardAnimationController.StartMoveCard(param);
	}

	public static void InstantiateCardInOwnHand(ICardInstance card, bool doAnimation = false)
	{
		InstantiateCard(card, FightInfo.Allied, global::com.pelnerix.omg.data.CardLocation.OwnPile, global::com.pelnerix.omg.data.CardLocation.OwnHand, doAnimation);
	}

	public static void InstantiateCardInOpponentHand(UnknownCardInstance card, bool doAnimation = false)
	{
		InstantiateCard(card, FightInfo.Opponent, global::com.pelnerix.omg.data.CardLocation.OpponentPile, global::com.pelnerix.omg.data.CardLocation.OpponentHand, doAnimation);
	}

	/// <summary>
	/// Live modified values take priority, then the trading card's base data; cards with neither
	/// get all zeros.
	/// </summary>
	public static CardCharac GetCardCharac(ICardInstance card)
	{
		CardCharac charac = null;
		if (DynamicCardValuesDictionary != null)
		{
			charac = DynamicCardValuesDictionary.GetModification(card.Id);
		}

		if (charac == null)
		{
			if(card.HasTradingCard)
			{
				charac = CardCharac.From(card.TradingCard.CardData);
			}
			else
			{
				charac = new CardCharac(0, 0, 0, 0);
			}
		}
		return charac;
	}

	/// <summary>
	/// Null when there is no dynamic value dictionary or no counter for the card.
	/// </summary>
	public static CardCounter GetCounterValue(ICardInstance card)
	{
		if(DynamicCardValuesDictionary == null)
		{
			return null;
		}
		return DynamicCardValuesDictionary.GetCounter(card.Id);
	}

	public static CardView GetCardInstance(CardInstanceId cardInstanceId)
	{
		// Scans every CardView in the scene on each call; the result is null when no view matches.
		return UnityEngine.Object.FindObjectsOfType<CardView>().FirstOrDefault(c => c.CardInstance.Id == cardInstanceId);
	}

	/// <summary>
	/// Runs on every profile change, so the shop handlers of each new profile's HaapiShopManager
	/// are subscribed.
	/// </summary>
	private static void RegisterPlayerProfileEvents()
	{
		NotificationUI notificationUi = UICreator.Instance.NotificationUI;
		if (notificationUi)
		{
			notificationUi.Clear();
		}

		HaapiShopManager haapiShopManager = PlayerProfile.HaapiShopManager;
		if (haapiShopManager != null)
		{
			haapiShopManager.OnPendingOrderComplete += OnPendingOrderComplete;
			haapiShopManager.OnGameActionConsumed += OnGameActionConsumed;
		}
	}

	private static void OnGameActionConsumed(long externalId, string externalType)
	{
		UICreator.Instance.NotificationUI.AddGameAction(externalId, externalType);
	}

	private static void OnPendingOrderComplete(long orderId, Assets.Code.Core.Haapi.model.shop.Article article)
	{
		UICreator.Instance.NotificationUI.AddPendingOrderConsumed(orderId, article);
	}
}
