/*
 * Runs the dungeon's deck-choice step. A helper builds the shared matchmaking screen and calls
 * back into Initialize, which sets the screen up for a dungeon room game. On Play the deck is
 * saved, the matchmaking screen is hidden, a versus screen loads, and a matchmaking frame asks the
 * server to create a game for the selected room. The frame's events then take over: success moves
 * the dungeon to its fight state, while an error or a cancel closes the versus screen and reopens
 * the matchmaking screen. m_versusUIHelper is shared between the loading coroutine and these
 * callbacks, so replacing or clearing it tells a pending load to stop.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Network;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Code.Game.Main
{
    public class DungeonDeckSelectionState : DungeonState.DungeonSubState, IDeckSelectionState
    {
        /// <summary>
        /// Owns the matchmaking screen; its UI is closed by OnPlay and reopened by
        /// onCancelCreationMatch.
        /// </summary>
        private readonly MatchmakingUIHelper m_matchmakingUIHelper = new MatchmakingUIHelper();

        /// <summary>
        /// Replaced by a fresh helper on each Play and set to null on cancel or error, so every use
        /// checks for null.
        /// </summary>
        private WaitVersusUIHelper m_versusUIHelper = new WaitVersusUIHelper();

        /// <summary>
        /// Created on each Play, and disposed both before a new one is made and when this state
        /// ends.
        /// </summary>
        private MatchMakingFrame m_matchMakingFrame;

        private void SetTitleFromCurrentRoom(MatchmakingUI ui)
        {
            var model = GetDungeonState().DungeonStateModel;
            // The description comes from the bought room, not the selected one; when no room
            // matches, the description is left empty.
            var room = model.GetRoom(model.BoughtRoom);

            ui.TitleText = i18n.DisplayedName(model.SelectedDungeon).ToUpperInvariant();
            ui.DescriptionText = room == null ? String.Empty : i18n.DisplayedName(room.Data);
        }

        public override IEnumerator Enter()
        {
            yield return m_matchmakingUIHelper.CreateUI(this);
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<DungeonState.DungeonSubState> nextState)
        {
            Dispose(ref m_matchMakingFrame);
            yield return m_matchmakingUIHelper.Terminate(transition);
        }

        public void Initialize(MatchmakingUI ui)
        {
            SetTitleFromCurrentRoom(ui);
            ui.AllowDeckEdit = true;
            ui.AllowDeckUnlock = false;
            ui.IsMatchmaking = true;
            // These delegates store and read the last deck in dungeon-specific preferences, so the
            // screen can preselect the deck last used here.
            ui.SetLastSelectedDeck = deck => PlayerPreferences.SetLastDungeonDeck(deck);
            ui.GetLastSelectedDeckId = () => PlayerPreferences.LastDungeonDeckId;
            ui.HideReturnButton(true);
            ui.setGameType(GameType.DUNGEON_ROOM);
            ui.PlayButtonText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_PLAY);
            ui.OnPlayClick += () =>
            {
                // The deck is saved before OnPlay, so it is remembered even if game creation later
                // fails.
                PlayerPreferences.SetLastDungeonDeck(ui.Deck);
                OnPlay();
            };
        }

        public IEnumerator
        CloseUI(MatchmakingUI ui, bool transition)
        {
            return base.CloseUI(ui, transition);
        }

        /// <summary>
        /// Deck building opens without its collection menu, and its return click comes back through
        /// ReturnToDungeonState instead of its default return.
        /// </summary>
        public void GotoDeckBuildingState()
        {
            var state = MainStateMachine.Instance.Goto<DeckBuildingState>();
            state.HideCollectionMenu = true;
            state.OnReturnClickOverride = ReturnToDungeonState;
        }

        public void RegisterMatchmakingUIEvent(MatchmakingUI ui)
        {
        }

        public void UnregisterMatchmakingUIEvent(MatchmakingUI ui)
        {
        }

        /// <summary>
        /// Setting Step before UpdateDungeonSubState lands the sub-state machine back on this
        /// screen. The server's states reply that follows re-entry keeps DeckSelection when a room
        /// is bought, because OnDungeonStatesEvent checks the current Step.
        /// </summary>
        private void ReturnToDungeonState()
        {
            var state = MainStateMachine.Instance.Goto<DungeonState>();
            state.DungeonStateModel.Step = DungeonStep.DeckSelection;
            state.UpdateDungeonSubState();
        }

        public void UnlockGod(Deck deck)
        {
            //Not supported for Dungeon game
        }

        private void OnPlay()
        {
            var dungeonUI = GetDungeonUI();
            dungeonUI.ActivateReturnButton(false);

            var ui = m_matchmakingUIHelper.UI;
            ui.Close();

            var gameType = GameType.DUNGEON_ROOM;
            var userDeck = GetDungeonState().DungeonStateModel.SelectedDeck;

            Dispose(ref m_matchMakingFrame);
            // A new helper is stored before OpenVersusUI starts, so the coroutine captures this
            // one and can tell whether it was dropped later.
            m_versusUIHelper = new WaitVersusUIHelper();

            GameSingleton.Instance.StartCoroutine(OpenVersusUI(userDeck));
            if (UICreator.Instance.TopUI)
            {
                UICreator.Instance.TopUI.CurrencyCount.Hide = true;
            }
            // Handlers are attached before CreateGameCmd sends the request.
            m_matchMakingFrame = new MatchMakingFrame(OmgMain.Connection);
            m_matchMakingFrame.GameCreationCancelled += onCancelCreationMatch;
            m_matchMakingFrame.GameCreationSuccess += OnGameCreationSuccess;
            m_matchMakingFrame.GameCreationError += GameCreationError;
            // The selected room id is sent to the server as a plain int.
            int roomId = (int)GetDungeonState().DungeonStateModel.SelectedRoom.Value;
            m_matchMakingFrame.CreateGameCmd(gameType, userDeck, roomId);
        }

        private IEnumerator OpenVersusUI(Deck deck)
        {
            // A cancel or creation error while the screen loads drops this helper: its screen then
            // stays closed.
            var versusUIHelper = m_versusUIHelper;
            yield return versusUIHelper.Create();
            if (versusUIHelper != m_versusUIHelper)
                yield break;
            yield return versusUIHelper.Open(GameType.DUNGEON_ROOM, deck.God, onCancelCreationMatch);
            if (versusUIHelper != m_versusUIHelper)
                versusUIHelper.Close();
        }

        private void OnGameCreationSuccess()
        {
            if (m_versusUIHelper != null)
            {
                // Turns off the versus screen's cancel button once the game exists, before the
                // fight state is entered.
                m_versusUIHelper.CancelButtonInteractable = false;
            }

            GetDungeonState().GotoFightState();
        }

        private void GameCreationError(Guid error)
        {
            var translationKey = AppErrors.GetI18nKey(error);
            // Falls back to the generic creation-error title when the error Guid has no
            // translation key.
            var errorText = string.IsNullOrEmpty(translationKey) ? GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_ERROR_CREATION_TITLE) : GameSingleton.GetText(translationKey);
            var popup = PopupInfoUI.DisplayAlert(errorText, GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_ERROR_CREATION), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.OK));
            popup.setOnOkAction(delegate {
                popup.Close();
            });
            // Ends like a cancel, so the matchmaking screen comes back after the alert.
            onCancelCreationMatch();
        }

        /// <summary>
        /// Shared by the versus screen's cancel button, the frame's cancel event and
        /// GameCreationError. Setting the helper to null is the signal OpenVersusUI checks.
        /// </summary>
        private void onCancelCreationMatch()
        {
            if (m_versusUIHelper != null)
            {
                m_versusUIHelper.Close();
                m_versusUIHelper = null;
            }

            m_matchmakingUIHelper.UI.Open();

            if (UICreator.Instance.TopUI)
            {
                // Shows the currency count again, which OnPlay hid.
                UICreator.Instance.TopUI.CurrencyCount.Hide = false;
            }
        }
    }
}
