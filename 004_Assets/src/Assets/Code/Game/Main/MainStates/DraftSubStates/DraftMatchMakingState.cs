/*
 * Runs the wait for a draft opponent. Enter opens a versus waiting screen for the chosen god and
 * subscribes to MainState's draft game events. It then asks the server to create a game from the
 * God, Phase and AllIn fields, so these must be set before Enter. The server's searching
 * acknowledgement decides how cancel works, a created game starts the fight, and cancellation or
 * an error takes the player out of matchmaking. Terminate drops all four subscriptions and the
 * cancel callback. Server draft events are ignored.
 */
using System;
using System.Collections;

using Pelnerix.Framework.i18n;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;

using com.pelnerix.omg.data;

using Assets.Code.Chat;

using UnityEngine.Events;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{
    public class DraftMatchMakingState : DraftState.DraftSubState
    {
        public bool AllIn;
        public int Phase;
        public God God;

        private WaitVersusUIHelper m_versusUIHelper;
        /// <summary>
        /// Set once the server reports it is searching for an opponent; until then cancelling needs
        /// no server call.
        /// </summary>
        private bool m_matchmakingValidated;

        public override IEnumerator Enter()
        {
            UICreator uiCreator = UICreator.Instance;
            uiCreator.TopUI.CurrencyCount.Hide = true;
            uiCreator.SetChatActive(true);

            if (null != OmgMain.Chat) OmgMain.Chat.SetMyOccupation(ChatOccupation.InMatchMaking);

            m_versusUIHelper = new WaitVersusUIHelper();
            yield return m_versusUIHelper.Create();
            yield return m_versusUIHelper.Open(GameType.DRAFT, God, OnCancelClick);
            
            // Subscriptions come before the create command so the replies it triggers reach these
            // handlers.
            MainState.OnDraftGameSearchingOpponent += OnMatchMakingValidated;
            MainState.OnDraftGameCreated += OnMatchMakingSuccess;
            MainState.OnDraftGameCancelled += OnMatchMakingCancelled;
            MainState.OnDraftGameError += OnMatchMakingError;
            Frame.CreateGameCmd(God, Phase, AllIn);
        }

        protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
        {
            MainState.OnDraftGameSearchingOpponent -= OnMatchMakingValidated;
            MainState.OnDraftGameCreated -= OnMatchMakingSuccess;
            MainState.OnDraftGameCancelled -= OnMatchMakingCancelled;
            MainState.OnDraftGameError -= OnMatchMakingError;
            
            if (null != m_versusUIHelper)
            {
                if (null != m_versusUIHelper.ui) m_versusUIHelper.ui.OnWaitCancel = null;
                // The wait screen is closed only when a next sub-state exists; in either case the
                // helper reference is dropped.
                if (null != nextState)
                {
                    UICreator.Instance.TopUI.GameMenuInteractable = true;
                    yield return CloseUI(m_versusUIHelper.ui, transition);
                }
                m_versusUIHelper = null;
            }
        }

        private void OnCancelClick()
        {
            // The button is disabled first. If the server is already searching, the cancel goes to
            // it and the exit waits for its cancelled event; otherwise the player leaves at once.
            m_versusUIHelper.CancelButtonInteractable = false;
            if (m_matchmakingValidated)
                Frame.CancelGameCmd();
            else OnMatchMakingCancelled();
        }

        private void OnMatchMakingValidated()
        {
            m_matchmakingValidated = true;
        }

        private void OnMatchMakingSuccess()
        {
            m_versusUIHelper.CancelButtonInteractable = false;
            MainState.StartFight();
        }

        private void OnMatchMakingCancelled()
        {
            if (null != OmgMain.Chat) OmgMain.Chat.SetMyOccupation(ChatOccupation.Idle);
            MainState.ExitMatchMaking();
        }

        private void OnMatchMakingError(Guid error, string errorKey)
        {
            // Falls back to the key mapped from the error Guid; if that is empty too, the generic
            // creation-error title is used.
            if (string.IsNullOrEmpty(errorKey))
            {
                errorKey = AppErrors.GetI18nKey(error);
            }

            var titleText = string.IsNullOrEmpty(errorKey)
                ? GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION_TITLE)
                : GameSingleton.GetText(errorKey);
            var infoText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION);
            var buttonText = GameSingleton.GetText(i18nTextKey.OK);

            var popup = PopupInfoUI.DisplayAlert(titleText, infoText, buttonText);
            // The popup closes itself on OK, while matchmaking is exited right away without
            // waiting for it.
            popup.setOnOkAction(delegate { popup.Close(); });
            OnMatchMakingCancelled();
        }
        
        public override IEnumerator Initialize(Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent msg)
        {
            yield break;
        }

        public override IEnumerator UpdateState(Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent msg)
        {
            yield break;
        }
    }
}
