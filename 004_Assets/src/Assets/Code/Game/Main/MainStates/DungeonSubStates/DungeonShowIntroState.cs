/*
 * Plays the dungeon intro. It hides the currency count, chat and the dungeon's return button,
 * loads the intro UI, then starts it after a short wait. When the intro closes, it waits one
 * second and moves to dungeon selection. Terminate restores what Enter hid, unloads the intro, and
 * tells the server the video was seen. The next states reply's IntroVideoSeen check depends on
 * that message.
 */
using System.Collections;
using Assets.Code.Game.UI.Dungeon;

namespace Assets.Code.Game.Main.MainStates.DungeonSubStates
{
    public class DungeonShowIntroState : DungeonState.DungeonSubState
    {
        public override IEnumerator Enter()
        {
            var uiCreator = UICreator.Instance;
            uiCreator.TopUI.CurrencyCount.Hide = true;
            uiCreator.SetChatActive(false);
            yield return uiCreator.CreateUIAsync<DungeonIntro>(ResourcesLoader.UIMenu.Dungeon_DungeonIntroUI, UICreator.CanvasLevel.Standard);

            var ui = uiCreator.GetUI<DungeonIntro>(ResourcesLoader.UIMenu.Dungeon_DungeonIntroUI);
            yield return ui.Init();
            ui.OnClose += Next;

            var dungeonUi = uiCreator.GetUI<DungeonUI>(ResourcesLoader.UIMenu.Dungeon_DungeonUI);
            dungeonUi.HideReturnButton = true;

            //Wait Sound
            yield return new UnityEngine.WaitForSeconds(0.2f);

            ui.StartIntro();
        }

        private void Next()
        {
            // Started on the global singleton rather than this state's own coroutine runner.
            GameSingleton.Instance.StartCoroutine(NextEnumerator());
        }

        private IEnumerator NextEnumerator()
        {
            yield return new UnityEngine.WaitForSeconds(1f);
            GetDungeonState().GotoStep(DungeonStep.DungeonSelection);
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<DungeonState.DungeonSubState> nextState)
        {
            var dungeonUi = UICreator.Instance.GetUI<DungeonUI>(ResourcesLoader.UIMenu.Dungeon_DungeonUI);
            dungeonUi.HideReturnButton = false;

            UICreator.Instance.TopUI.CurrencyCount.Hide = false;
            UICreator.Instance.SetChatActive(true);
            UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Dungeon_DungeonIntroUI);

            // Sent from Terminate, so the video counts as seen however this state ends.
            GetFrame().MarkDungeonVideoAsSeenCmd();

            yield return null;
        }
    }
}
