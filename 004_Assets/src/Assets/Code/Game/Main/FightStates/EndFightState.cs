/*
 * Handles the end of a fight. Entering the state switches the top UI's game menu to its menu view,
 * and leaving it tears the whole match down. Terminate unloads every fight and end-of-fight
 * screen, destroys the tooltip factory and playground objects, and clears the match references
 * held on OmgMain. It then resets the cameras and unloads the match prefab bundle and the fight
 * audio banks. Finally it waits for the menu banks and for Unity's unused-asset cleanup before
 * marking the game as no longer in a match. Since Terminate is a coroutine, each yield lets a
 * frame pass before the next step.
 */
using System.Collections;
using com.pelnerix.omg.bundle;
using UnityEngine;
using AudioConfiguration = Pelnerix.OMG.Audio.AudioConfiguration;

namespace Assets.Code.Game.Main.FightStates
{
    public class EndFightState : FightStateBehaviour
    {
        /// <summary>
        /// The coroutine finishes on its first step, and the menu switch is its only work.
        /// </summary>
        public override IEnumerator Enter()
        {
            //show game menu
            var topUI = UICreator.Instance.TopUI;
            topUI.GameMenu.setState(GameMenuUI.State.Menu);
            yield break;
        }

        protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState)
        {
            var uiCreator = UICreator.Instance;
            
            // Unloads every screen a fight can open, covering the victory, defeat, draw, all-in,
            // reward, quest and dungeon screens alike.
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.FrontGameUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndOfFight_VictoryUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndOfFight_DefeatUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndOfFight_DrawUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndOfFight_AllInVictoryUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.RewardUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.Dungeon_DungeonRewardUI);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndGameQuests);
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.Dungeon_DungeonUI);

            if (OmgMain.MatchTooltipFactory != null)
            {
                // Object.Destroy takes effect at the end of the frame, so the code yields once
                // before clearing the static reference. The same pattern is used for the
                // playground below.
                Object.Destroy(OmgMain.MatchTooltipFactory.gameObject);
                yield return null;
                OmgMain.MatchTooltipFactory = null;
            }

            if (OmgMain.Playground != null)
            {
                Object.Destroy(OmgMain.Playground.gameObject);
                yield return null;
                OmgMain.Playground = null;
            }
            
            OmgMain.FrontGameUI = null;
            OmgMain.CardScriptDictionary = null;
            OmgMain.FightObjectScriptDictionary = null;
            OmgMain.BoardCellEffectDictionary = null;
            OmgMain.CardMovementDictionnary = null;
            OmgMain.DofusDictionary = null;
            OmgMain.MatchPrefabsFactory = null;
            OmgMain.ClearFightInfo();
            
            if (GameSingleton.HasInstance)
            {
                var game = GameSingleton.Instance;
                TopUI topUI;

                // The menu is set again only under the tutorial sub-state machine, and only while
                // the top canvas and top UI still exist. The assignment inside the condition
                // fetches the top UI once.
                if (null != game.CanvasUITop &&
                    this.SubStateMachine is Assets.Code.Game.Main.TutoStates.TutoFightStateMachine &&
                    null != (topUI = uiCreator.TopUI))
                {
                    topUI.GameMenu.setState(GameMenuUI.State.Menu);
                }

                // With the board camera off, the UI camera clears the screen to a solid color
                // itself.
                game.CameraBoard.gameObject.SetActive(false);
                game.CameraUI.clearFlags = CameraClearFlags.SolidColor;
                
            }
            
            // Runs after the match prefab factory reference was cleared above.
            AssetBundleManager.UnloadAssetBundle("factories/match_prefab_factories", false, true);
            
            var audioManager = OmgMain.AudioManager;
            // All audio work is skipped when the manager is absent or not initialized.
            if (null != audioManager && audioManager.initialized)
            {
                audioManager.UnloadBanks(AudioConfiguration.Category.Environment);
                audioManager.UnloadBanks(AudioConfiguration.Category.Summon);
                audioManager.UnloadBanks(AudioConfiguration.Category.Aoe);
                audioManager.UnloadBanks(AudioConfiguration.Category.God);
                audioManager.UnloadBanks(AudioConfiguration.Category.Fight);
                
                // Waits frame by frame until the menu banks report done, so teardown ends with the
                // menu sounds loaded.
                var bankLoadOp = audioManager.LoadBanks(AudioConfiguration.Category.Menu);
                while (!bankLoadOp.isDone)
                    yield return null;
            }

            // In asset bundle simulation mode, card model definitions are left loaded.
            if (!AssetBundleManager.simulationMode)
            {
                foreach (var asset in GameSingleton.Instance.AllTradingCards)
                {
                    asset.CardDataAsset.UnloadModelDefinition();
                }
            }

            TintedSpriteMeshManager.Cleanup();

            // Runs once the match objects, bundles and banks have been released, and the coroutine
            // waits for it to complete.
            yield return Resources.UnloadUnusedAssets();

            // Set last, after every unload above has finished.
            Assets.Code.Core.MemoryManager.InMatch = false;

        }
    }
}
