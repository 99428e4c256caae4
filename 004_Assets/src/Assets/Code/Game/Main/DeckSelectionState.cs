/*
 * Runs the deck selection screen of the collection menu on a shared matchmaking UI that
 * MatchmakingUIHelper creates and tears down. Through IDeckSelectionState it sets that UI up for
 * deck editing and unlocking rather than matchmaking, and sends the player to DeckBuildingState on
 * tab 1. Unlocking a god creates a game of the god's unlock type through a MatchMakingFrame and
 * shows a versus waiting screen. Success moves to FightState; cancelling reopens the matchmaking
 * UI and sets the chat occupation back to idle.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Core;
using Pelnerix.Framework;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Network;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.FSM;
using Assets.Code.Core.UI;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Code.Game.Main
{
    public class DeckSelectionState : BaseCollectionState, IDeckSelectionState
    {
        /// <summary>
        /// Game-creation frame built on Enter and disposed in Terminate. Its success and cancel
        /// events drive the state change and the UI restore.
        /// </summary>
        private MatchMakingFrame m_unlockGodFrame;
        private readonly MatchmakingUIHelper m_matchmakingUIHelper = new MatchmakingUIHelper();

        private WaitVersusUIHelper m_versusUIHelper = new WaitVersusUIHelper();

        public DeckSelectionState()
        {
        }

        /// <summary>
        /// Reported to chat through the ChatOccupation override: InMatchMaking while an unlock game
        /// is pending, Idle otherwise.
        /// </summary>
        private ChatOccupation m_currentOccupation = ChatOccupation.Idle;
        public override ChatOccupation ChatOccupation { get { return m_currentOccupation; } }

        private void SetUnlockGodFrame()
        {
            this.m_unlockGodFrame = new MatchMakingFrame(OmgMain.Connection);
            this.m_unlockGodFrame.GameCreationSuccess += this.onMatchMakingSuccess;
            this.m_unlockGodFrame.GameCreationCancelled += this.onMatchMakingCancelled;
        }

        /// <summary>
        /// The cancel button is disabled at once so it cannot be pressed again. The UI is restored
        /// only when the frame reports GameCreationCancelled.
        /// </summary>
        private void onCancelClick()
        {
            m_versusUIHelper.CancelButtonInteractable = false;
            this.CancelGameCreation();
        }

        private void onMatchMakingCancelled()
        {
            m_matchmakingUIHelper.UI.Open();
            m_versusUIHelper.Close();

            if (UICreator.Instance.TopUI != null)
            {
                // Shows the currency counter in the top UI again, when a top UI exists.
                UICreator.Instance.TopUI.CurrencyCount.Hide = false;
            }

            m_currentOccupation = ChatOccupation.Idle;
            if (OmgMain.Chat)
            {
                OmgMain.Chat.SetMyOccupation(ChatOccupation);
            }
        }

        private void onMatchMakingSuccess()
        {
            m_versusUIHelper.CancelButtonInteractable = false;
            this.Goto<FightState>();
        }

        /// <summary>
        /// Virtual so a subclass can send game creation and cancellation through another path than
        /// the unlock frame.
        /// </summary>
        protected virtual void CreateGame(GameType selectedGameType, Deck selectedDeck)
        {
            this.m_unlockGodFrame.CreateGameCmd(selectedGameType, selectedDeck);
        }

        protected virtual void CancelGameCreation()
        {
            this.m_unlockGodFrame.CancelGameCreationCmd();
        }

        public void UnlockGod(Deck d)
        {
            // The game type comes from the deck's god. The same type is passed to the versus
            // screen so it matches the requested game.
            GameType selectedGameType = d.God.UnlockGameType();
            this.CreateGame(selectedGameType, d);

            m_currentOccupation = ChatOccupation.InMatchMaking;

            m_versusUIHelper.Create();

            m_versusUIHelper.Open(selectedGameType, d.God, onCancelClick);
        }

        /// <summary>
        /// Sets the shared matchmaking UI for deck management: deck editing and unlocking allowed,
        /// and matchmaking mode off.
        /// </summary>
        public void Initialize(MatchmakingUI ui)
        {
            ui.TitleText = GameSingleton.GetText(i18nTextKey.DECK_TITLE_HANDLE_DECK);
            ui.DescriptionText = string.Empty;
            ui.AllowDeckEdit = true;
            ui.AllowDeckUnlock = true;
            ui.IsMatchmaking = false;
        }

        /// <summary>
        /// Makes the protected base CloseUI available through the interface.
        /// </summary>
        public IEnumerator CloseUI(MatchmakingUI ui, bool transition)
        {
            return base.CloseUI(ui, transition);
        }

        public void GotoDeckBuildingState()
        {
            this.GotoCollectionState<DeckBuildingState>(1);
        }

        public void RegisterMatchmakingUIEvent(MatchmakingUI ui)
        {
            ui.OnGodSelection += this.onGodSelection;
            ui.OnClose += this.CleanTuto;
            ui.OnOpen += OpenCollectionMenuUI;
				ui.OnOpenComplete += Tutorial;
        }

        public void UnregisterMatchmakingUIEvent(MatchmakingUI ui)
        {
            ui.OnGodSelection -= this.onGodSelection;
            ui.OnClose -= this.CleanTuto;
            ui.OnOpen -= OpenCollectionMenuUI;
				ui.OnOpenComplete -= Tutorial;
        }

        public override IEnumerator Enter()
        {
            yield return base.Enter();
            yield return this.LoadCollectionMenu(1);

            this.SetUnlockGodFrame();
            yield return m_matchmakingUIHelper.CreateUI(this);
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);

            this.CleanTuto();
            this.m_unlockGodFrame.GameCreationSuccess -= this.onMatchMakingSuccess;
            this.m_unlockGodFrame.GameCreationCancelled -= this.onMatchMakingCancelled;
            // Handlers are removed before the frame is disposed.
            StateBehaviour<MainStateBehaviour>.Dispose(ref this.m_unlockGodFrame);
            m_versusUIHelper = null;

            yield return this.UnloadCollectionMenu(transition, nextState);
            yield return m_matchmakingUIHelper.Terminate(transition);
        }

        private void onGodSelection(God obj)
        {
            this.Tutorial();
        }

        #region Tutorial
        private void Tutorial()
        {
        }

        /// <summary>
        /// Waits for the matchmaking UI to finish opening, then points a tooltip at the first empty
        /// custom deck slot. With no empty slot, or one that is not interactable, it only cleans
        /// up. Clicking create deck removes the tooltip.
        /// </summary>
        private IEnumerator TutorialDeck()
        {
            var ui = m_matchmakingUIHelper.UI;

            while (!ui.hasFinishedOpening)
            {
                yield return null;
            }

            DeckCustomSlot deckSlot = ui.DeckSelectionUI.CustomSlots.FirstOrDefault(slot => slot.Empty);

            if (deckSlot == null)
            {
                this.CleanTuto();
                yield break;
            }

            if (!deckSlot.Interactable)
            {
                this.CleanTuto();
                yield break;
            }

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_INTRO),
                    deckSlot.GetComponent<RectTransform>(),
                    new Vector2(0f, 0.5f),
                    new Vector2(0.0f, 0.0f),
                    false);

            ui.OnCreateDeckClick += this.CleanTuto;
        }

        /// <summary>
        /// Closes the current normal-priority tooltip and unhooks the create-deck click. Removing a
        /// handler that was never added leaves the event unchanged.
        /// </summary>
        private void CleanTuto()
        {
            TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL, false);
            m_matchmakingUIHelper.UI.OnCreateDeckClick -= this.CleanTuto;
        }
        #endregion
    }
}
