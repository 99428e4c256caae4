/*
 * Plays the draft introduction video. Enter marks the draft as a first visit in DraftModel, hides
 * currencies and chat, loads and starts the introduction screen, and the screen's close button
 * reports the video as seen to the server through Frame. Initialize and UpdateState ignore server
 * events.
 */
using System.Collections;

using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{    
    public class DraftIntroVideoState : DraftState.DraftSubState
    {
        protected DraftIntroductionUI m_ui;

        public override IEnumerator Initialize(Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent msg)
        {
            yield break;
        }

        public override IEnumerator UpdateState(Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent msg)
        {
            yield break;
        }

        public override IEnumerator Enter()
        {
            DraftModel.FirstTime = true;
            
            UICreator uiCreator = UICreator.Instance;
            uiCreator.TopUI.CurrencyCount.Hide = true;
            uiCreator.SetChatActive(false);

            yield return uiCreator.CreateUIAsync<DraftIntroductionUI>(ResourcesLoader.UIMenu.Draft_IntroductionUI);
            DraftIntroductionUI ui = uiCreator.GetUI<DraftIntroductionUI>(ResourcesLoader.UIMenu.Draft_IntroductionUI);
            m_ui = ui;
            yield return ui.Initialize();
            ui.OnCloseRequested += OnClose;
            ui.StartIntro();
        }
        
        private void OnClose()
        {
            // The screen stays open here; it is unloaded in Terminate.
            Frame.MarkDraftVideoSeenCmd();
        }

        protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
        {
            // Unloads the screen directly, without a close animation.
            UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_IntroductionUI);
            yield break;
        }
    }
}
