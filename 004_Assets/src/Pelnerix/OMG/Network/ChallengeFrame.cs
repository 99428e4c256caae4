/*
 * Connects friendly-game (challenge) server events to the chat UI, the challenge UI and the main
 * state machine. Server events are handled by queued coroutines. The UI side raises challenge
 * requests and cancellations, and the frame answers them by sending commands to the friend-game
 * service. When a deck is requested, it moves to the challenge matchmaking state and wires that
 * state's callbacks back to SendDeck and ReturnAction. Chat and Challenge are each checked for
 * null before use, so either UI may be absent.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Code.Game.Main;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    public class ChallengeFrame : MessageFrame
    {
        #region Constructors

        public ChallengeFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<FriendlyGameRequestEvent>(OnFriendGameRequested);
            WhenReceiveEnqueue<FriendlyGameCreationAbortedEvent>(OnFriendGameCreationAborted);
            WhenReceiveEnqueue<GetFriendlyDeckEvent>(OnGetFriendlyDeckEvent);
            WhenReceiveEnqueue<GameCreationStatusEvent>(OnGameCreationStatusEvent);

            // The subscriptions are made only if the UI objects already exist when the frame is
            // built, so one created later never gets them.
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.OnChallengeRequested += OnChallengeRequested;
            }

            if (OmgMain.Challenge != null)
            {
                OmgMain.Challenge.OnChallengeRequested += OnChallengeRequested;
                OmgMain.Challenge.OnCancelChallengeRequested += OnCancelChallengeRequested;
            }
        }

        #endregion

        #region Methods

        private bool m_connected;

        IEnumerator OnGameCreationStatusEvent(GameCreationStatusEvent arg1)
        {
            yield break;
        }

        void Send(IMessageLite message)
        {
            m_connection.Send(message, OmgServerConnection.FRIEND_GAME_SERVICE_ID);
        }

        IEnumerator OnGetFriendlyDeckEvent(GetFriendlyDeckEvent evt)
        {
            // Switching state and then setting its callbacks means Play sends the chosen deck,
            // while Return and Cancel-while-waiting both lead to the confirmation popup.
            DefyMatchMakingState s = MainStateMachine.Instance.Goto<DefyMatchMakingState>();
            s.OpponentName = evt.FriendNickname;
            s.ReturnAction = ReturnAction;
            s.PlayAction = SendDeck;
            s.CancelWhileWaitingAction = ReturnAction;

            if (OmgMain.Chat != null)
                OmgMain.Chat.CleanChallengeInvitation(evt.FriendNickname);

            yield break;
        }

        void SendDeck(Deck deck, string opponentName)
        {
            // For example, a deck whose id holds some value is sent as that id converted with
            // ToUuid, plus the custom entries built from the deck's God.
            FriendlyDeckUsedCmd.Builder params_play_with_friend = FriendlyDeckUsedCmd.CreateBuilder()
                .SetFriendNickname(opponentName)
                .SetDeckId(deck.Id.Value.ToUuid());

            params_play_with_friend.AddRangeCustom(MatchMakingFrame.BuildCustoms(deck.God));
            FriendlyDeckUsedCmd params_play_with_friend_message = params_play_with_friend.Build();

            Send(params_play_with_friend_message);
        }

        void ReturnAction(string opponentName)
        {
            var warningPopup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.MATCHMAKING_CHALLENGE_CANCEL_TITLE),
                GameSingleton.GetText(i18nTextKey.MATCHMAKING_CHALLENGE_CANCEL_DESC, opponentName), string.Empty,
                GameSingleton.GetText(i18nTextKey.OK), GameSingleton.GetText(i18nTextKey.CANCEL));

            // Confirming sends the cancel only when a name is known, but it always returns to the
            // main menu and closes the popup.
            warningPopup.setOnYesAction(() =>
            {
                if (opponentName != null)
                {
                    CancelFriendlyGameCreationCmd.Builder params_cancel_friend = CancelFriendlyGameCreationCmd.CreateBuilder();
                    params_cancel_friend.SetFriendName(opponentName);
                    var cmd = params_cancel_friend.Build();
                    Send(cmd);
                }

                MainStateMachine.Instance.Goto<MainMenuState>();
                warningPopup.Close();
            });

            warningPopup.setOnNoAction(warningPopup.Close);
        }

        IEnumerator OnFriendGameCreationAborted(FriendlyGameCreationAbortedEvent evt)
        {
            //close waiting for opponent state if opponent is the good one
            if (MainStateMachine.Instance.CurrentState is DefyMatchMakingState)
            {
                DefyMatchMakingState state = MainStateMachine.Instance.CurrentState as DefyMatchMakingState;

                // The state is left only when the aborted game is against the opponent that state
                // is waiting for. An abort for any other friend leaves the screen as it is.
                if (state != null && state.OpponentName == evt.FriendName)
                {
                    MainStateMachine.Instance.Goto<MainMenuState>();
                    
                    switch (evt.Reason)
                    {
                        case FriendlyGameCreationAbortedEvent.Types.Reason.TIMEOUT:
                        case FriendlyGameCreationAbortedEvent.Types.Reason.ALREADY_IN_GAME:
                        case FriendlyGameCreationAbortedEvent.Types.Reason.CANCEL:
                        case FriendlyGameCreationAbortedEvent.Types.Reason.OPPONENT_ALREADY_IN_GAME:
                            {
                                // CreateAlertPopup also uses its key as the body text, so here
                                // both the title and the body come from the canceled-title key.
                                PopupInfoUI popup = CreateAlertPopup(i18nTextKey.MATCHMAKING_CHALLENGE_CANCELED_TITLE, evt.FriendName);
                                popup.setOnOkAction(popup.Close);
                            }
                            break;
                    }
                }
            }

            // This second switch runs whatever the current state is. Only OPPONENT_NOT_FOUNT shows
            // a popup here, while TIMEOUT produces no popup outside the matching state.
            switch (evt.Reason)
            {
                case FriendlyGameCreationAbortedEvent.Types.Reason.OPPONENT_ALREADY_IN_GAME:
                case FriendlyGameCreationAbortedEvent.Types.Reason.ALREADY_IN_GAME:
                case FriendlyGameCreationAbortedEvent.Types.Reason.CANCEL:
                    break;
                case FriendlyGameCreationAbortedEvent.Types.Reason.OPPONENT_NOT_FOUNT:
                    {
                        PopupInfoUI popup = CreateAlertPopup(i18nTextKey.MATCHMAKING_CHALLENGE_OPPONENT_NOT_FOUND_DESC, evt.FriendName);
                        popup.setOnOkAction(popup.Close);
                    }
                    break;
            }

            // Both UIs are told to drop the challenge for every abort reason, even when no popup
            // was shown.
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.CancelChallengeWith(evt.FriendName);
            }

            if (OmgMain.Challenge != null)
            {
                OmgMain.Challenge.CancelChallengeWith(evt.FriendName);
            }

            yield break;
        }

        IEnumerator OnFriendGameRequested(FriendlyGameRequestEvent evt)
        {
            if (OmgMain.Chat != null)
            {
                // The chat handling runs to completion before the challenge UI is asked, and both
                // get the same accept and decline callbacks.
                yield return OmgMain.Chat.OnChallengeReceived(evt.FriendNickname, OnAcceptChallenge, OnDeclineChallenge);
            }
            if (OmgMain.Challenge != null)
            {
                yield return OmgMain.Challenge.ChallengeReceived(evt.FriendNickname, OnAcceptChallenge, OnDeclineChallenge);
            }

        }

        private void OnAcceptChallenge(string name)
        {
            FriendlyAcceptRequestCmd accept = FriendlyAcceptRequestCmd.CreateBuilder()
                .SetFriendNickname(name)
                .Build();
            Send(accept);
        }

        private void OnDeclineChallenge(string name)
        {
            FriendlyDeclineRequestCmd accept = FriendlyDeclineRequestCmd.CreateBuilder()
                .SetFriendNickname(name)
                .Build();
            Send(accept);
        }

        public void OnChallengeRequested(string name)
        {
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.ChallengeWith(name, OnCancelRequest);
            }

            // The create command is sent even when there is no chat UI to show the pending
            // challenge.
            CreateFriendlyGameCmd cmd = CreateFriendlyGameCmd.CreateBuilder()
                .SetFriendName(name)
                .Build();
            Send(cmd);
        }

        /// <summary>
        /// Sends the same command as SendCancelGameCreation. This handler is hooked to the
        /// challenge UI, while the other path is handed to the chat UI through OnCancelRequest.
        /// </summary>
        void OnCancelChallengeRequested(string name)
        {
            CancelFriendlyGameCreationCmd cmd = CancelFriendlyGameCreationCmd.CreateBuilder().SetFriendName(name).Build();

            Send(cmd);
        }

        private void OnCancelRequest(string userName)
        {
            SendCancelGameCreation(userName);
        }

        void SendCancelGameCreation(string userName)
        {
            Send(CancelFriendlyGameCreationCmd.CreateBuilder().SetFriendName(userName).Build());
        }

        private PopupInfoUI CreateAlertPopup(i18nTextKey messageKey, string opponentName)
        {
            // The title is always the canceled-title text, and only the body key and the opponent
            // name change between callers.
            return PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.MATCHMAKING_CHALLENGE_CANCELED_TITLE),
                GameSingleton.GetText(messageKey, opponentName), GameSingleton.GetText(i18nTextKey.OK));
        }

        #endregion
    }
}
