/*
 * Adapts the shared Spin connection base to this game's server. Through overridden properties, it
 * gives the base class every message type used on the wire, plus two lists marking which received
 * and which sent types are expected to be large. On wake it publishes itself as
 * OmgMain.Connection. At Start it builds three message frames, each given this connection, and
 * Terminate disposes them after the base shutdown. Close and ManualDisconnect are the public ways
 * to end the session. The simulated lag and bandwidth settings are exposed through IOmgConnection
 * by forwarding to the inherited properties.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Spin;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.OMG.Quests;
using Pelnerix.OMG.Guest;
using Pelnerix.OMG.Leaderboard;
using Assets.Code.Network;

namespace Pelnerix.OMG.Network
{
	/// <summary>
	/// Everything not declared here comes from SpinConnectionBehaviour: the members added are frame
	/// lifetime, the two disconnect entry points and the two forwarded simulation settings.
	/// </summary>
	public class OmgServerConnection: SpinConnectionBehaviour, IConnection, IOmgConnection
	{
		/// <summary>
		/// Built once from fixed names when the class is first used. Being static, every instance
		/// shares them, and being public, other code can address these services without recreating
		/// the ids.
		/// </summary>
		public static readonly CommonMessages.ServiceId FRIEND_GAME_SERVICE_ID = CommonMessages.CreateServiceId("omg-friendly-games");
		public static readonly CommonMessages.ServiceId GAME_SERVICE_ID = CommonMessages.CreateServiceId("omg-games");
		public static readonly CommonMessages.ServiceId PLAYER_SERVICE_ID = CommonMessages.CreateServiceId("omg-players");
		public static readonly CommonMessages.ServiceId ADMIN_SERVICE_ID = CommonMessages.CreateServiceId("omg-admin");

		/// <summary>
		/// Frames owned by this connection: created in Start, then disposed and nulled in
		/// Terminate. Any of them is null before Start has run or after shutdown.
		/// </summary>
		private GlobalFrame m_globalFrame;
		/// <summary>
		/// Declared as MessageFrame but holds a ChallengeFrame, so only MessageFrame members are
		/// reachable through this field.
		/// </summary>
		private MessageFrame m_challengeFrame;
		private SpectatorFrame m_spectatorFrame;

		/// <summary>
		/// Returned as-is by MessageReceivedKnownAsBig, so the same list object is handed out on
		/// every read and changes made through the property persist. Each type here is also
		/// registered in ProtocolClasses.
		/// </summary>
		private readonly List<Type> m_messageReceivedKnownAsBig = new List<Type>()
		{
			typeof(PlayerPublicProtocol.PlayerAccountLoadedEvent),
			typeof(QuestsPublicProtocol.UpdatePlayerQuestEvent),
			typeof(PlayerPublicProtocol.ListCollectionCardsEvent)
		};

		/// <summary>
		/// Same role for outgoing messages, read through MessageSentKnownAsBig; both entries also
		/// appear in ProtocolClasses.
		/// </summary>
		private readonly List<Type> m_messageSendKnownAsBig = new List<Type>()
		{
			typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials),
			typeof(PlayerPublicProtocol.UpdateClientPrefsCmd)
		};

		/// <summary>
		/// The base Awake runs first, so inherited setup is done before the connection is published
		/// globally. If several instances wake, the last one stored in OmgMain.Connection replaces
		/// the others.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			OmgMain.Connection = this;
		}

		/// <summary>
		/// Frames are created here and each receives this connection. Until this runs,
		/// m_globalFrame is null, so an earlier ManualDisconnect would throw while Terminate would
		/// simply skip the frames.
		/// </summary>
		public void Start()
		{
			m_globalFrame = new GlobalFrame(this);
			m_challengeFrame = new ChallengeFrame(this);
			m_spectatorFrame = new SpectatorFrame(this);
		}

		/// <summary>
		/// The message classes this connection hands to the base class, grouped by feature. A new
		/// array is built on each read, so editing a returned array does not change what the next
		/// read returns.
		/// </summary>
		protected override IEnumerable<Type> ProtocolClasses
		{
			get
			{
				return new Type[] {
					// Base
					typeof(OmgPublicProtocol.FatalError),
					typeof(OmgPublicProtocol.ServiceMessage),
					// Authentication
					typeof(Pelnerix.Spin.AuthProtocol.SelectScheme),
					typeof(Pelnerix.Spin.AuthProtocol.Start),
					typeof(Pelnerix.Spin.SimpleAuthProtocol.Credentials),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResponse),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult),
					typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess),    //used to connect

					// Main Games service
					typeof(GamesCreationPublicProtocol.CancelGameCreationCmd),
					typeof(GamesCreationPublicProtocol.CreateGameCmd),
					typeof(GamesCreationPublicProtocol.GameCreationStatusEvent),
					typeof(GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd),
					typeof(GamesCreationPublicProtocol.CreateFriendlyGameCmd),
					typeof(GamesCreationPublicProtocol.FriendlyGameRequestEvent),
					typeof(GamesCreationPublicProtocol.FriendlyAcceptRequestCmd),
					typeof(GamesCreationPublicProtocol.FriendlyDeclineRequestCmd),
					typeof(GamesCreationPublicProtocol.GetFriendlyDeckEvent),
					typeof(GamesCreationPublicProtocol.FriendlyDeckUsedCmd),
					typeof(GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent),
					typeof(GamesPublicProtocol.GameStartedEvent),
					typeof(GamesPublicProtocol.ReconnectionEvent),

					typeof(GamesInitPublicProtocol.PlayerReadyCmd),
					typeof(GamesInitPublicProtocol.MulliganStartEvent),
					typeof(GamesInitPublicProtocol.MulliganChoiceCmd),
					typeof(GamesInitPublicProtocol.MulliganDoneEvent),
					typeof(GamesInitPublicProtocol.MulliganDoneByOpponentEvent),
					typeof(GamesInitPublicProtocol.MulliganWarnEndEvent),
					typeof(GamesInitPublicProtocol.DofusPlacementEvent),

					typeof(GamesCreationPublicProtocol.RecoInMatchCmd),
					typeof(GamesCreationPublicProtocol.RecoInMatchSoftCmd),

					typeof(QuestsPublicProtocol.UpdatePlayerQuestEvent),
					typeof(QuestsPublicProtocol.ClaimRewardForQuestCmd),
					typeof(QuestsPublicProtocol.ResetQuestCmd),
					typeof(QuestsPublicProtocol.MarkQuestAsSeenCmd),

					// Player
					typeof(PlayerPublicProtocol.GetPlayerInitialDataCmd),
					typeof(PlayerPublicProtocol.SaveDeckCmd),
					typeof(PlayerPublicProtocol.SaveDeckEvent),
					typeof(PlayerPublicProtocol.RemoveDeckCmd),
					typeof(PlayerPublicProtocol.RemoveDeckEvent),

					typeof(PlayerPublicProtocol.BuyCardCmd),
					typeof(PlayerPublicProtocol.SellCardCmd),
					typeof(PlayerPublicProtocol.EvolutiveCardBuyXpCmd),
					typeof(PlayerPublicProtocol.SelectCardBackCmd),
					typeof(PlayerPublicProtocol.SelectCardBackEvent),
					typeof(PlayerPublicProtocol.AutoRecycleCmd),
					typeof(PlayerPublicProtocol.ListCollectionCardsCmd),
					typeof(PlayerPublicProtocol.ListCollectionCardsEvent),
					typeof(PlayerPublicProtocol.MarkCardsAsSeenCmd),
					typeof(PlayerPublicProtocol.EvolutiveCardsXpEvent),

					typeof(PlayerPublicProtocol.PlayerAccountLoadedEvent),
					typeof(PlayerPublicProtocol.PlayerAccountLoadingErrorEvent),
					typeof(PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent),
					typeof(PlayerPublicProtocol.CustomisationCollectionEvent),
					typeof(PlayerPublicProtocol.CustomisationUnlockedEvent),
					typeof(PlayerPublicProtocol.VersionModificationEvent),
					typeof(PlayerPublicProtocol.MarkVersionAsSeen),
					typeof(PlayerPublicProtocol.PlayerGodStatisticsLoadedEvent),
					typeof(PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent),
					typeof(PlayerPublicProtocol.PlayerKamasEvent),
					typeof(PlayerPublicProtocol.WinningStreakUpdateEvent),
					typeof(PlayerPublicProtocol.WinningUpdateEvent),
					typeof(PlayerPublicProtocol.PlayerFragmentEvent),
					typeof(PlayerPublicProtocol.PlayerGodDecksUnlockedEvent),

					typeof(PlayerPublicProtocol.UpdateClientPrefsCmd),
					typeof(PlayerPublicProtocol.UpdateClientPrefsEvent),
					typeof(PlayerPublicProtocol.OfferingsOwnedEvent),
					typeof(PlayerPublicProtocol.OfferingsModificationEvent),
					typeof(PlayerPublicProtocol.RevealOfferingCmd),
					typeof(PlayerPublicProtocol.OfferingsSheetsEvent),
					typeof(PlayerPublicProtocol.RewardOfferingsSheetCmd),
					typeof(PlayerPublicProtocol.PlayerWheelTokensEvent),
					typeof(PlayerPublicProtocol.RunWheelCmd),
					typeof(PlayerPublicProtocol.RunWheelEvent),
					typeof(PlayerPublicProtocol.OptionEvent),
					typeof(PlayerPublicProtocol.SteamUserIdCmd),

					// Tutorial
					typeof(TutorialPublicProtocol.TutorialStateEvent),
					typeof(TutorialPublicProtocol.TutorialUpdateRequest),
					typeof(TutorialPublicProtocol.TutorialBlockEvent),
					typeof(TutorialPublicProtocol.TutorialBlockUnlockRequest),

					// Real play
					typeof(GamesPlayingPublicProtocol.PlayCardCmd),
					typeof(GamesPlayingPublicProtocol.ResignCmd),
					typeof(GamesPlayingPublicProtocol.GameEventsEvent),
					typeof(GamesPlayingPublicProtocol.CommandErrorEvent),
					typeof(GamesPlayingPublicProtocol.PlayCardSuccessEvent),
					typeof(GamesPlayingPublicProtocol.PlayCardErrorEvent),
					typeof(GamesPlayingPublicProtocol.UseAPReserveCmd),
					typeof(GamesPlayingPublicProtocol.EndOfTurnCmd),
					typeof(GamesPlayingPublicProtocol.EndOfTurnEvent),
					typeof(GamesPlayingPublicProtocol.WarnEndOfTurnEvent),
					typeof(GamesPlayingPublicProtocol.StartOfTurnEvent),

					// Spectator
					typeof(GamesSpectatorPublicProtocol.WatchGameRequestCmd),
					typeof(GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd),
					typeof(GamesSpectatorPublicProtocol.WatchGameDeclineRequestCmd),
					typeof(GamesSpectatorPublicProtocol.WatchGameAbortEvent),
					typeof(GamesSpectatorPublicProtocol.StopWatchingCmd),
					typeof(GamesSpectatorPublicProtocol.KickWatcherCmd),
					typeof(GamesSpectatorPublicProtocol.KickAllWatcherCmd),
					typeof(GamesSpectatorPublicProtocol.KickedFromWatchEvent),
					typeof(GamesSpectatorPublicProtocol.WatchStopedByEvent),
					typeof(GamesSpectatorPublicProtocol.ShowAllToWatcherCmd),
					typeof(GamesPublicProtocol.SecondPlayerInformationEvent),
					typeof(GamesPublicProtocol.GameFinishedEvent),
					
					// Admin Protocol
					typeof(PlayerPublicProtocol.CheatingAddCardToCollectionCmd),
					typeof(GamesPlayingPublicProtocol.CheatingDrawCardCmd),
					typeof(GamesPlayingPublicProtocol.CheatingPlayCardCmd),

					// Admin service
					typeof(AdminPublicProtocol.AdminExecuteCmd),
					typeof(AdminPublicProtocol.AdminExecuteEvent),
					typeof(AdminPublicProtocol.ListAllCommandsCmd),
					typeof(AdminPublicProtocol.ListAllCommandsEvent),
					
					// Purchase
					typeof(PlayerPublicProtocol.ListShopPurchasesCmd),
					typeof(PlayerPublicProtocol.ListShopPurchasesEvent),
					
					// Shop
					typeof(ShopPublicProtocol.BalanceEvent),
					typeof(ShopPublicProtocol.BoosterContentEvent),
					typeof(ShopPublicProtocol.BuyItemCmd),
					typeof(ShopPublicProtocol.BuyItemResultEvent),
					typeof(ShopPublicProtocol.ItemListEvent),
					typeof(ShopPublicProtocol.OpenBoosterCmd),
					typeof(ShopPublicProtocol.UpdateBalanceCmd),
					typeof(ShopPublicProtocol.ShopApiKeyCmd),
					typeof(ShopPublicProtocol.ShopApiKeyEvent),
					typeof(ShopPublicProtocol.ShopApiKeyErrorEvent),
					typeof(ShopPublicProtocol.GameActionConsumedEvent),
					typeof(ShopPublicProtocol.ShopSpecialOffer),

					// Draft
					typeof(GamesDraftPublicProtocol.DraftOpeningTimesEvent),
					typeof(GamesDraftPublicProtocol.DraftPurchasedEvent),
					typeof(GamesDraftPublicProtocol.DraftStateEvent),
					typeof(GamesDraftPublicProtocol.GetDraftRewardsCmd),
					typeof(GamesDraftPublicProtocol.GetDraftStateCmd),
					typeof(GamesDraftPublicProtocol.GetRandomDraftGodCmd),
					typeof(GamesDraftPublicProtocol.MarkDraftVideoSeenCmd),
					typeof(GamesDraftPublicProtocol.PurchaseDraftEntranceCmd),
					typeof(GamesDraftPublicProtocol.ResignDraftCmd),
					typeof(GamesDraftPublicProtocol.SelectDraftCardsCmd),
					typeof(GamesDraftPublicProtocol.ValidateDraftGodCmd),

					//EventsDungeonRaid
					typeof(GamesDungeonPublicProtocol.MarkDungeonVideoAsSeenCmd),
					typeof(GamesDungeonPublicProtocol.BuyDungeonRoomEntryCmd),
					typeof(GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent),
					typeof(GamesDungeonPublicProtocol.GetDungeonStatesCmd),
					typeof(GamesDungeonPublicProtocol.DungeonStatesEvent),
					typeof(GamesDungeonPublicProtocol.BuyDungeonRoomCardsCmd),
					typeof(GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent),
					typeof(GamesPublicProtocol.DungeonRewardsEvent),
					
					//FastChat
					typeof(GamesPlayingPublicProtocol.FastChatCmd),
					typeof(GamesPlayingPublicProtocol.FastChatEvent),

					// Auth guest 
					typeof(GuestPublicProtocol.ValidateGuestCmd),
					typeof(GuestPublicProtocol.ValidateGuestEncryptionEvent),
					typeof(GuestPublicProtocol.ValidateGuestInitCmd),

					// Leaderboards
					typeof(LeaderboardPublicProtocol.GetLeaderboardEntriesCmd),
					typeof(LeaderboardPublicProtocol.LeaderboardEntriesEvent),
					typeof(LeaderboardPublicProtocol.LeaderboardInfoCmd),
					typeof(LeaderboardPublicProtocol.LeaderboardInfoEvent),
					typeof(LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent),

					// Season
					typeof(PlayerPublicProtocol.RewardForSeasonErrorEvent),
					typeof(PlayerPublicProtocol.RewardsForSeasonEvent),
					typeof(PlayerPublicProtocol.ClaimRewardForSeasonCmd),
				};
			}
		}

		protected override List<Type> MessageReceivedKnownAsBig
		{
			get
			{
				return m_messageReceivedKnownAsBig;
			}
		}

		protected override List<Type> MessageSentKnownAsBig
		{
			get
			{
				return m_messageSendKnownAsBig;
			}
		}

		/// <summary>
		/// The base shutdown runs first, then each frame is disposed and its field cleared. The
		/// null checks let Terminate run before Start has created the frames. They also let a
		/// repeated call, such as Close after an earlier Terminate, skip frames already disposed.
		/// </summary>
		protected override void Terminate()
		{
			base.Terminate();

			if (m_globalFrame != null)
			{
				m_globalFrame.Dispose();
				m_globalFrame = null;
			}

			if (m_challengeFrame != null)
			{
				m_challengeFrame.Dispose();
				m_challengeFrame = null;
			}

			if (m_spectatorFrame != null)
			{
				m_spectatorFrame.Dispose();
				m_spectatorFrame = null;
			}
		}

		/// <summary>
		/// Delegates entirely to the global frame, so Start must have run and Terminate must not
		/// have cleared the field; otherwise the call throws NullReferenceException.
		/// </summary>
		public void ManualDisconnect()
		{
			m_globalFrame.ManualDisconnect();
		}

		/// <summary>
		/// Public route to the protected Terminate, giving the same base shutdown and frame
		/// disposal.
		/// </summary>
		public void Close()
		{
			Terminate();
		}

		/// <summary>
		/// Explicit interface implementation, visible only through an IOmgConnection reference. It
		/// reads and writes the inherited SimulatedLag, so both views always show the same value.
		/// </summary>
		float IOmgConnection.SimulatedLag
		{
			get { return SimulatedLag; }
			set { SimulatedLag = value; }
		}

		/// <summary>
		/// Same forwarding, for SimulatedBandwidth.
		/// </summary>
		float IOmgConnection.SimulatedBandwidth
		{
			get { return SimulatedBandwidth; }
			set { SimulatedBandwidth = value; }
		}
	}
}
