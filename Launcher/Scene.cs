// The host's part of the game's Unity scene (which the project does not ship): the root objects the scene holds, their
// components and the serialized fields the scene file would set, created in the order of startup. Scripts are named as a
// scene file names them, so a script that is not in the build leaves its component missing with Unity's warning, and the
// rest of the scene still loads.
using System;
using UnityEngine;

namespace Launcher
{
    public static class Scene
    {
        /// <summary>Creates the scene's objects; their Awake run at the end (GameSingleton's first), Start on the first frame.</summary>
        public static void Load()
        {
            // the animator controllers of the prefabs the start waits on (not shipped): IntroUI's progress bar
            AnimatorStateGraph.Register("IntroUI").When("ShowProgressBar", true, "IntroUI_Open_ProgressBar");
            // the main menu's opening clip brings in its event buttons (boosters, wheel)
            AnimatorStateGraph.Register("MainMenuUI").When("Open", true, "Open", "AnimateEventButtons");
            // the reward screens' opening clip shows their first rewards (the dungeon's, its dofus and chests), the closing one ends them
            foreach (var menu in new[] { "RewardUI", "Dungeon_DungeonRewardUI" })
                AnimatorStateGraph.Register(menu).AsController().When("Open", true, "Open", "showReward", "OnOpenAnimationComplete")
                    .When("Open", false, "Closed", "OnCloseAnimationComplete");
            // a dungeon chest's explosion reveals its reward
            foreach (var chest in new[] { "chestPrefabGold", "chestPrefabSilver" })
                AnimatorStateGraph.Register(chest + "/animator").WhenTriggered("Explode", "Explode", "OnShowReward");
            // the wheel's spin: its clip turns the wheel to the reward, then shows it
            AnimatorStateGraph.Register("KrosmicWheelUI").WhenTriggered("Spin", "Spin", "AdjustWheel", "DisplayRewards");
            // and the fight's: the versus screen before the fight
            AnimatorStateGraph.Register("WaitOpponentVersusUI").Entry("WaitIdle").When("IsVersus", true, "VersusIdle");
            AnimatorStateGraph.Register("PlaygroundView/animator").Then("Intro", "Static");
            // the draft's god slots (no scrolling: a drawn god is shown at once), closed, discarded, or in a jackpot
            foreach (var slot in new[] { "godSlots0", "godSlots1", "godSlots2" })
                AnimatorStateGraph.Register(slot).WhenTriggered("ClosedToSelected", "Selected", "OnSelected", "OnTransitionToSelectedFinished")
                    .WhenTriggered("SelectedToClosed", "Closed", "OnSelectedToClosedFinished").WhenTriggered("SelectedToDiscarded", "Discarded", "OnDiscarding")
                    .WhenTriggered("DiscardedToClosed", "Closed", "OnDiscardedToClosedFinished").WhenTriggered("JackpotToClosed", "Closed", "OnSelectedToClosedFinished")
                    .WhenPlayed("Jackpot", "OnJackpotFinished");
            // the draft's progression after a fight (the fight's result, its phase's mark, the reward slots and chests)
            AnimatorStateGraph.Register("fightResultPrefab").Then("Victory", "HideSelection").Then("VictoryAllIn", "HideSelection").Then("Defeat", "HideSelection");
            AnimatorStateGraph.Register("nextFightPrefab").Then("Show", "Shown");
            for (int i = 0; i < 5; i++)
            {
                AnimatorStateGraph.Register("phases" + i).WhenTriggered("Unlock", "Interactable");
                AnimatorStateGraph.Register("fightResults" + i).Then("Victory", "Shown").Then("Defeat", "Shown");
                AnimatorStateGraph.Register("rewardDefeatSlots" + i).Then("Show", "Shown");
                AnimatorStateGraph.Register("rewardChestPrefabs" + i).Then("Show", "Idle").WhenTriggered("Morph", "Closed").WhenTriggered("Open", "Open");
            }
            AnimatorStateGraph.Register("rewardVictoriesSlot").Then("Show", "Shown");
            // the draft's result: its scenario (no tokens to convert: it jumps to the rewards), cups and chests
            AnimatorStateGraph.Register("Draft_ResultUI").WhenTriggered("Start", "ConvertTokens").When("Jump", true, "Jump")
                .WhenTriggered("ShowRewards", "ShowRewards").WhenTriggered("ShowRewardedKamas", "ShowRewardedKamas")
                .WhenTriggered("CenterRewards", "CenterRewards").WhenTriggered("ShowExitButton", "ShowExitButton");
            for (int i = 0; i < 7; i++)
            {
                AnimatorStateGraph.Register("cupPrefabs" + i).Then("Open", "Idle").WhenTriggered("Close", "Close");
                AnimatorStateGraph.Register("chestPrefabs" + i).WhenTriggered("Open", "Open");
            }

            EngineLoop.BeginSceneLoad();
            try
            {
                var root = new GameObject("GameSingleton");
                var singleton = Add(root, "GameSingleton");
                var sequencer = Add(root, "Assets.Code.Core.Sequencer");
                var navigation = Add(root, "StandaloneNavigation");

                var cameraUI = new GameObject("CameraUI").AddComponent<Camera>();
                var cameraBoard = new GameObject("CameraBoard").AddComponent<Camera>();
                // the main camera, looking at the board (its world: 10 columns and 5 lines from the origin)
                cameraBoard.gameObject.tag = "MainCamera";
                cameraBoard.orthographic = true;
                cameraBoard.transform.position = new Vector3(5f, 2.5f, -10f);
                cameraBoard.gameObject.AddComponent<UnityStandardAssets.ImageEffects.BlurOptimized>();

                var canvasUITop = Canvas("CanvasUITop");
                var version = new GameObject("Version");
                version.transform.SetParent(canvasUITop.transform, false);
                version.AddComponent<UnityEngine.UI.Text>();
                Add(version, "Version");

                var eventSystem = new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
                var inputModule = eventSystem.gameObject.AddComponent<UnityEngine.EventSystems.StandaloneInputModule>();

                if (singleton != null)
                {
                    Set(singleton, "m_eventSystem", eventSystem);
                    Set(singleton, "m_inputModule", inputModule);
                    Set(singleton, "m_cameraUI", cameraUI);
                    Set(singleton, "m_cameraBoard", cameraBoard);
                    Set(singleton, "m_canvasUIWorld", Canvas("CanvasUIWorld"));
                    Set(singleton, "m_canvasUI", Canvas("CanvasUI"));
                    Set(singleton, "m_canvasUIMiddle", Canvas("CanvasUIMiddle"));
                    Set(singleton, "m_canvasUITop", canvasUITop);
                    Set(singleton, "m_sequencer", sequencer);
                    Set(singleton, "m_standaloneNavigation", navigation);
                }

                Add(new GameObject("Shortcuts"), "ShortcutManager");
                // the tutorial fight loads its screens itself (TutoPrepareFightState)
                Add(new GameObject("TutoManager"), "TutoManager");
                Add(new GameObject("OmgServerConnection"), "Pelnerix.OMG.Network.OmgServerConnection");
                var chat = new GameObject("Chat");
                Add(chat, "ChatConnection");
                Add(chat, "Assets.Code.Chat.Chat");
                Add(chat, "Assets.Code.Chat.OmgChatConnector");
                Add(new GameObject("Audio"), "Pelnerix.OMG.Audio.AudioManager");
                // the analytics and push services' objects (stand-ins: nothing is sent)
                var adjust = new GameObject("Adjust");
                adjust.AddComponent<com.adjust.sdk.Adjust>();
                Add(adjust, "Assets.Code.Core.AdjustStarter");
                Add(new GameObject("PushNotifications"), "PushNotificationsWindows");
                Add(new GameObject("MainStateMachine"), "Assets.Code.Game.Main.MainStateMachine");
            }
            finally
            {
                EngineLoop.EndSceneLoad();
            }
        }

        /// <summary>The client's script of that name, or null with Unity's missing-script warning.</summary>
        public static Type Script(string name)
        {
            var type = typeof(BuildInfo).Assembly.GetType(name);
            if (type == null)
                Debug.LogWarningFormat("The referenced script ({0}) on this Behaviour is missing!", name);
            return type;
        }

        static Component Add(GameObject go, string script)
        {
            var type = Script(script);
            return type == null ? null : go.AddComponent(type);
        }

        static Canvas Canvas(string name)
        {
            return new GameObject(name).AddComponent<Canvas>();
        }

        static void Set(Component target, string field, UnityEngine.Object value)
        {
            if (value != null)
                EngineLoop.SetField(target, field, value);
        }
    }
}
