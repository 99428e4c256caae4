/*
 * Turns game-start and reconnection messages from the server into a FightInfo and hands it to
 * GameCreated subscribers, and shows a popup when a watch attempt is aborted. Both start paths
 * share one builder. It picks the local player and the opponent out by index, gives each a card
 * back and customisation, and flags the fight as spectator when the current state is a FightState
 * marked as spectator. A reconnection passes its embedded game-start data along with itself, and
 * that message is attached to the FightInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using Google.ProtocolBuffers;
using UnityEngine;
using UnityEngine.Events;

namespace Pelnerix.OMG.Network
{
	public class PrepareGameFrame : MessageFrame
	{
		public event Action<FightInfo> GameCreated;

		public PrepareGameFrame(IOmgConnection connection) : base(connection)
		{
			WhenReceiveEnqueue<GameStartedEvent>(OnGameStartedEvent);
			WhenReceiveEnqueue<ReconnectionEvent>(OnMatchReconnectionEvent);
			WhenReceiveEnqueue<WatchGameAbortEvent>(OnWatchGameAbortEvent);
		}

		/// <summary>
		/// Clearing the event drops every subscriber, so none is called or kept alive after
		/// disposal.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			GameCreated = null;
		}

		private IEnumerator OnWatchGameAbortEvent(WatchGameAbortEvent evt)
		{
			var msg = string.Empty;
			// Only ABORT_BOTH_PLAYERS_HAVE_TO_FULL_WATCH keeps the user in the current match;
			// every other reason leaves a spectated fight when OK is pressed.
			var leaveCurrentMatch = true;

			switch (evt.Reason)
			{
				case WatchGameAbortEvent.Types.WatchAbortReason.ERROR_DURING_WATCHING:
					msg = GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT_REASON_REFUSED);
					break;
				case WatchGameAbortEvent.Types.WatchAbortReason.TARGET_NOT_IN_MATCH:
					msg = GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT_REASON_TARGET_NOT_IN_MATCH);
					break;
				case WatchGameAbortEvent.Types.WatchAbortReason.SPECTATOR_BUSY:
					msg = GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT_REASON_BUSY);
					break;
				case WatchGameAbortEvent.Types.WatchAbortReason.SPECTATOR_NEVER_BEEN_FRIEND:
					msg = GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT_REASON_UNKNOWN);
					break;
				case WatchGameAbortEvent.Types.WatchAbortReason.SPECTATOR_NOT_ALLOWED:
					msg = GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT_REASON_NOT_ALLOWED);
					break;
				case WatchGameAbortEvent.Types.WatchAbortReason.ABORT_BOTH_PLAYERS_HAVE_TO_FULL_WATCH:
					msg = GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT_REASON_BOTH_PLAYER_HAVE_TO_FULL_WATCH);
					leaveCurrentMatch = false;
					break;
			}

			var popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SPECTATOR_ABORT), GameSingleton.GetText(msg), GameSingleton.GetText(i18nTextKey.OK));
			// On OK, the main menu is entered only when the current state is a spectator
			// FightState and the reason allows leaving. A player in their own fight stays where
			// they are.
			popup.setOnOkAction(() =>
			{
				var fightState = MainStateMachine.Instance.CurrentState as FightState;
				if (fightState != null && fightState.IsSpectator && leaveCurrentMatch)
				{
					MainStateMachine.Instance.Goto<MainMenuState>();
				}

				popup.Close();
			});
			yield break;
		}

		/// <summary>
		/// The reconnection carries the original game-start data in InitialInfo, so both paths
		/// build the same FightInfo.
		/// </summary>
		private IEnumerator OnMatchReconnectionEvent(ReconnectionEvent m)
		{
			return CreateAndDispatchFightInfo(m.InitialInfo, m);
		}

		private IEnumerator OnGameStartedEvent(GameStartedEvent m)
		{
			return CreateAndDispatchFightInfo(m);
		}

		private IEnumerator CreateAndDispatchFightInfo(GameStartedEvent m, ReconnectionEvent recoMessage = null)
		{
			var myIndex = m.MyIndex;
			// The player is the entry whose Index equals MyIndex, and the opponent is the first
			// entry with any other index. If either is absent, FirstOrDefault returns null and the
			// Profile reads below throw.
			GameStartedEvent.Types.Player player = m.PlayersList.FirstOrDefault(p => p.Index == myIndex);
			GameStartedEvent.Types.Player opponent = m.PlayersList.FirstOrDefault(p => p.Index != myIndex);
			// The local fighter starts with an empty deck and the card count from the message. The
			// draft all-in amount falls back to 0 when the message has none.
			var playerDeck = DeckInstance.Empty;
			var playerCustomization = new Fighter.Customisation();
			playerCustomization.cardBack = GetCardBack(player);
			playerCustomization.Setup(player.Profile.CustomList);
			var playerFighter = new Fighter(player.Profile.NickName, (com.pelnerix.omg.data.God) player.GodId, new Fighter.Stats(player.Profile), player.Index, playerCustomization,
				playerDeck, m.MyCardsCount,
				m.HasDraftAllInOwnAmount ? m.DraftAllInOwnAmount : 0);

			var opponentCustomization = new Fighter.Customisation();
			opponentCustomization.cardBack = GetCardBack(opponent);
			opponentCustomization.Setup(opponent.Profile.CustomList);
			var opponentFighter = new OpponentFighter(opponent.Profile.NickName, (com.pelnerix.omg.data.God) opponent.GodId, new Fighter.Stats(opponent.Profile), opponent.Index, opponentCustomization,
				(int) m.OpponentCardsCount,
				m.HasDraftAllInOpponentAmount ? m.DraftAllInOpponentAmount : 0);

			// Spectating is read from the current state, which SpectatorFrame flags when it starts
			// a watch.
			var isSpectator = false;
			var fightState = MainStateMachine.Instance.CurrentState as FightState;
			if (fightState != null && fightState.IsSpectator)
			{
				isSpectator = true;
			}

			var environment = new FightInfo.EnvironmentInfo(player.BoardName, opponent.BoardName, m.BackgroundName);

			// recoMessage is null for a fresh game start.
			GameCreated.SafeInvoke(new FightInfo(playerFighter, opponentFighter, environment, FightConfigFrom(m), recoMessage, isSpectator));
			yield break;
		}

		/// <summary>
		/// Uses the profile's explicit card back first, then the god's card back. Otherwise it logs
		/// an error and returns null, and that null is stored as the card back.
		/// </summary>
		private static CardBackAsset GetCardBack(GameStartedEvent.Types.Player player)
		{
			if (player.Profile.HasCardBack)
			{
				return OmgMain.DeckConfiguration.GetCardBack((com.pelnerix.omg.data.CardBackId) player.Profile.CardBack);
			}
			else if (player.HasGodId)
			{
				return OmgMain.DeckConfiguration.GetCardBack((com.pelnerix.omg.data.God) player.GodId);
			}
			else
			{
				Debug.LogError("[PrepareGameFrame] Could not get CardBackAsset for player " + player.Index);
				return null;
			}
		}

		/// <summary>
		/// Builds a slot-to-customisation map and logs and skips ids the dictionary does not know.
		/// Dictionary.Add throws if two customs share a slot.
		/// </summary>
		private static Dictionary<com.pelnerix.omg.data.CustomisationSlotType, Customisation> GetCustomisations(GameStartedEvent.Types.Player player)
		{
			var result = new Dictionary<com.pelnerix.omg.data.CustomisationSlotType, Customisation>();
			for (var i = 0; i < player.Profile.CustomCount; i++)
			{
				var custom = player.Profile.CustomList[i];
				var customisation = OmgMain.CustomisationDictionary.GetCustomisation(custom.CustomId);
				if (customisation != null)
				{
					result.Add((com.pelnerix.omg.data.CustomisationSlotType) custom.Slot, customisation);
				}
				else
				{
					Debug.LogError("[PrepareGameFrame] Could not get Customisation for player " + custom.CustomId);
				}
			}

			return result;
		}

		private FightInfo.Config FightConfigFrom(GameStartedEvent m)
		{
			// Board size is columns by rows as x by y; for example, 6 columns and 5 rows give (6,
			// 5).
			return new FightInfo.Config(m.GameType, new Vector2(m.BoardColumnsCount, m.BoardRowsCount), (int) m.DofusBaseLife);
		}
	}
}
