/*
 * Handles the spectator side of the game protocol: it enqueues handlers for four incoming server
 * messages and subscribes to chat events that ask to watch a friend or to kick a watcher. Outgoing
 * requests are built as protocol buffer messages and sent to the game service. Watching a player
 * moves the main state machine to a FightState, and a one-shot state-change handler flags that
 * state as a spectator session. Asking to watch the opponent of a match already being watched
 * turns the session into a double-spectator view, but only after the mulligan. Incoming watch
 * requests are accepted or declined from the player's spectator preference and the chat's friend
 * rules.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Code.Network
{
	public class SpectatorFrame : MessageFrame
	{
		public SpectatorFrame(IConnection connection) : base(connection)
		{
			WhenReceiveEnqueue<WatchGameRequestCmd>(OnWatchGameRequest);
			WhenReceiveEnqueue<KickedFromWatchEvent>(OnKickedRequest);
			WhenReceiveEnqueue<WatchStopedByEvent>(OnWatchStopedEvent);
			WhenReceiveEnqueue<SecondPlayerInformationEvent>(OnSecondPlayerInformationEvent);
			// Chat subscriptions are only made when a chat exists at construction time.
			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.OnWatchRequested += OnWatchRequested;
				OmgMain.Chat.OnKickWatcher += OnKickWatcherRequested;
			}
		}

		/// <summary>
		/// Marks the session as double spectator, then fills in each living, unrevealed opponent
		/// dofus in the first opposing column from the row-matched placement in the event, and
		/// copies its type to the board view.
		/// </summary>
		private IEnumerator OnSecondPlayerInformationEvent(SecondPlayerInformationEvent evt)
		{
			if (OmgMain.FightInfo == null || !OmgMain.FrontGameUI)
				yield break;

			OmgMain.FightInfo.IsDoubleSpectator = true;
			OmgMain.FrontGameUI.ActiveDoubleSpectator(evt);
			var opponentPos = BoardHelper.GetColumn(FightSide.Opponent, 0);
			// Rows 0 to 4 are scanned; a dofus with life at or below 0, or already revealed, is
			// skipped. When no placement matches row i, the type stays as it was but the view is
			// still refreshed.
			for (var i = 0; i < 5; i++)
			{
				OmgMain.BoardSynchronizedState.GetDofusAt(new Coords(opponentPos, i)).Foreach(d =>
				{
					if (d.life <= 0 || d.revealed)
						return;

					var myDofus = evt.DofusPlacementEvent.MyDofusesList.FirstOption(dofus => dofus.RowIndex == i);
					if (myDofus.HasValue)
					{
						var met = GameSingleton.Instance.GetTradingCard((TradingCardId) myDofus.Value.DofusTradingCard);
						d.tradingCardId = myDofus.Value.DofusTradingCard;
						d.type = ((DofusCardData) met.CardData).DofusType;
					}

					OmgMain.Playground.Board.GetDofusAt(d.coords).Foreach(dofusView => { dofusView.Type = d.type; });
				});
			}
		}


		private IEnumerator OnWatchStopedEvent(WatchStopedByEvent e)
		{
			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.MarkFriendAsWatching(e.FriendName, false);
			}

			yield break;
		}

		private void OnWatchRequested(string name)
		{
			OnWatchRequested(name, false);
		}

		/// <summary>
		/// force skips both the double-spectator check and the opponent check, so a reconnect from
		/// the kick popup always takes the full watch path.
		/// </summary>
		private void OnWatchRequested(string name, bool force)
		{
			// Both sides of this match are already watched, so asking to watch either player again
			// does nothing.
			if (!force && OmgMain.FightInfo != null && OmgMain.FightInfo.IsDoubleSpectator)
			{
				if (OmgMain.FightInfo.OpponentNickname == name || OmgMain.FightInfo.Allied.Nickname == name)
				{
					return;
				}
			}

			var amIInAMatchAsSpectator = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;
			// Watching the opponent of the watched match sends a second-player request once the
			// fight is past the mulligan; before that, only an alert is shown.
			if (!force && amIInAMatchAsSpectator && OmgMain.FightInfo.OpponentNickname == name)
			{
				var fightState = MainStateMachine.Instance.CurrentState as FightState;
				if (fightState != null && fightState.IsCurrentStateAfterMulligan())
				{
					WatchGameRequestCmd(name, true);
				}
				else
				{
					var popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SPECTATOR), GameSingleton.GetText(i18nTextKey.SPECTATOR_DOUBLE_NOT_READY),
						GameSingleton.GetText(i18nTextKey.OK));
					popup.setOnOkAction(() => { popup.Close(); });
				}
			}
			else
			{
				// The handler is hooked before Goto so the FightState entered next is flagged as
				// spectator. Any current watch is stopped before the new request goes out.
				MainStateMachine.Instance.OnStateChanged += OnstateChanged;
				if (amIInAMatchAsSpectator)
				{
					StopWatchingCmd();
				}

				MainStateMachine.Instance.Goto<FightState>();
				WatchGameRequestCmd(name);
			}
		}

		/// <summary>
		/// States that are not a FightState are ignored, and the handler stays registered until a
		/// FightState arrives.
		/// </summary>
		private void OnstateChanged(MainStateBehaviour state)
		{
			var fss = state as FightState;
			if (fss != null)
			{
				fss.IsSpectator = true;
				MainStateMachine.Instance.OnStateChanged -= OnstateChanged;
			}
		}


		/// <summary>
		/// ShowAllToWatcher is sent before the accept and carries whether cards and dofus may be
		/// shown to the watcher.
		/// </summary>
		private IEnumerator OnWatchGameRequest(WatchGameRequestCmd cmd)
		{
			if (OmgMain.Chat != null && IsAllowAsWatcher(cmd.Nickname))
			{
				ShowAllToWatcherCmd(ShowDofusAndCards);
				OmgMain.Chat.MarkFriendAsWatching(cmd.Nickname, true);
				WatchGameAcceptRequestCmd(cmd.Nickname);
			}
			else
			{
				WatchGameDeclineRequestCmd(cmd.Nickname);
			}

			yield break;
		}

		private bool ShowDofusAndCards
		{
			// Only the hide-card-and-dofus mode hides them; every other mode, including disabled,
			// shows them.
			get { return PlayerPreferences.SpectatorAllowed != PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS; }
		}

		/// <summary>
		/// With spectating disabled, only friends the chat allows even when disabled may watch.
		/// </summary>
		private bool IsAllowAsWatcher(string nickname)
		{
			if (PlayerPreferences.SpectatorAllowed == PlayerPreferences.SpectatorMode.SPECTATOR_DISABLED)
			{
				return OmgMain.Chat.IsFriendAllowAsWatcherEvenIfDisable(nickname);
			}
			return OmgMain.Chat.IsFriendAllowAsWatcher(nickname);
		}

		/// <summary>
		/// A SPECTATOR_MODE kick only offers a return to the main menu. Any other reason lets the
		/// user choose between the lobby and reconnecting, which forces a new watch request for the
		/// same player.
		/// </summary>
		private IEnumerator OnKickedRequest(KickedFromWatchEvent evt)
		{
			if (evt.Reason == Reason.SPECTATOR_MODE)
			{
				var popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SPECTATOR), GameSingleton.GetText(i18nTextKey.SPECTATOR_NOT_ALLOWED_ANYMORE),
					GameSingleton.GetText(i18nTextKey.OK));
				popup.setOnOkAction(() =>
				{
					MainStateMachine.Instance.Goto<MainMenuState>();
					popup.Close();
				});
			}
			else
			{
				var popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.SPECTATOR), GameSingleton.GetText(i18nTextKey.SPECTATOR_MODE_CHANGED),
					GameSingleton.GetText(i18nTextKey.SPECTATOR_MODE_CHANGED_WHAT_TO_DO), GameSingleton.GetText(i18nTextKey.SPECTATOR_RETURN_TO_LOBBY),
					GameSingleton.GetText(i18nTextKey.SPECTATOR_RECONNECT));
				popup.setOnYesAction(() =>
				{
					MainStateMachine.Instance.Goto<MainMenuState>();
					popup.Close();
				});
				popup.setOnNoAction(() =>
				{
					OnWatchRequested(evt.WatchedName, true);
					popup.Close();
				});
			}

			yield break;
		}

		/// <summary>
		/// secondPlayer is true only for the double-spectator request.
		/// </summary>
		private void WatchGameRequestCmd(string nickname, bool secondPlayer = false)
		{
			var m = Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameRequestCmd
				.CreateBuilder()
				.SetNickname(nickname)
				.SetSecondPlayer(secondPlayer)
				.Build();
			m_connection.Send(m, OmgServerConnection.GAME_SERVICE_ID, false);
		}

		private void StopWatchingCmd()
		{
			var m = Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.StopWatchingCmd
				.CreateBuilder()
				.Build();
			m_connection.Send(m, OmgServerConnection.GAME_SERVICE_ID, false);
		}

		/// <summary>
		/// Kicks sent from here always carry SPECTATOR_MODE as their reason.
		/// </summary>
		private void OnKickWatcherRequested(string name)
		{
			var m = KickWatcherCmd
				.CreateBuilder()
				.SetFriendNickname(name)
				.SetReason(Reason.SPECTATOR_MODE)
				.Build();
			m_connection.Send(m, OmgServerConnection.GAME_SERVICE_ID, false);
		}

		private void WatchGameDeclineRequestCmd(string nickname)
		{
			var m = Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameDeclineRequestCmd
				.CreateBuilder()
				.SetFriendNickname(nickname)
				.Build();
			m_connection.Send(m, OmgServerConnection.GAME_SERVICE_ID, false);
		}

		private void WatchGameAcceptRequestCmd(string nickname)
		{
			var m = Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd
				.CreateBuilder()
				.SetFriendNickname(nickname)
				.Build();
			m_connection.Send(m, OmgServerConnection.GAME_SERVICE_ID, false);
		}

		private void ShowAllToWatcherCmd(bool showDofusAndCards)
		{
			var m = Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.ShowAllToWatcherCmd
				.CreateBuilder()
				.SetShowAll(showDofusAndCards)
				.Build();
			m_connection.Send(m, OmgServerConnection.GAME_SERVICE_ID, false);
		}
	}
}
