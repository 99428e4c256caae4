using System;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.Main.FightStates;
using com.pelnerix.omg.data;
using StandInServer;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Tutorial: a new account from the login through the tutorial menu and its match steps.</summary>
    [Collection("UnityEngineLoop")]
    public class TutorialTests : IDisposable
    {
        public void Dispose()
        {
            PlayTests.EndFight();
        }

        const string Hand = "FrontGameUI/playerHud/handDummy/cardsHandView/CardSummon";
        const string EndOfTurn = "FrontGameUI/playerHud/EndOfTurnButton/button";

        /// <summary>The tutorial menu has opened and its state listens for the game's creation.</summary>
        static bool MenuReady()
        {
            var machine = UnityEngine.Object.FindObjectOfType<Assets.Code.Game.Main.MainStateMachine>();
            var state = machine == null ? null : machine.CurrentState as Assets.Code.Game.Main.TutoMenuState;
            return state != null && Opened<TutoMenuUI>()
                && typeof(Assets.Code.Game.Main.TutoMenuState).GetField("m_frame", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(state) != null;
        }

        static Account Newcomer(Servers servers)
        {
            return servers.Game.Feature<Fight>().Settings.Accounts.First(a => a.Login == "newcomer");
        }

        /// <summary>Runs until the condition, clicking on through the tutorial's dialogs, hints and missions as a person would.</summary>
        static bool RunThroughTutorialUntil(Func<bool> condition, int seconds = 60)
        {
            return RunUntil(() =>
            {
                if (condition())
                    return true;
                foreach (var next in new[] { "TutoDialogUI/blocker", "TutoUI/blocker", "TutoUI/mission1UI/nextButton", "TutoUI/mission2UI/nextButton" })
                    if (TypedInput.Find(next) != null)
                        TypedInput.Click(next);
                return false;
            }, seconds);
        }

        [Fact]
        public void A_new_account_goes_to_the_tutorial_menu_its_first_step_reaches_the_turn_and_a_won_step_is_its_next_at_the_next_login()
        {
            // no turn ended by the server while the test clicks through the dialogs
            using (var servers = StartServers(s => s.Fight.TurnSeconds = 600))
            {
                Launcher.Scene.Load();
                LogIn("secret", "newcomer");
                Assert.True(RunUntil(() => CurrentState() == "TutoMenuState" && Opened<TutoIntroUI>()), "state: " + CurrentState());
                // the story, a page a click, then the menu
                for (int page = 0; page < 6; page++)
                    Assert.True(TypedInput.Click("TutoIntroUI/nextButton"));
                Assert.True(RunUntil(MenuReady), TypedInput.Screens());
                Assert.True(TypedInput.Click("TutoMenuUI/playButton"));

                // the first step's game: the player's turn, the card drawn in the hand
                Assert.True(RunThroughTutorialUntil(() => CurrentState() == "TutoFightState" && PlayTests.FightStateName() == "MyTurnFightState"
                    && TypedInput.Find(Hand) != null && !TutoManager.Instance.IsInDialog && OmgMain.FrontGameUI.PlayerHandView.IsDragEnabled),
                    "state: " + CurrentState() + " / " + PlayTests.FightStateName());
                var game = servers.Game.Feature<Fight>().GameOf(Newcomer(servers));
                Assert.Equal(Pelnerix.OMG.Games.Common.GameType.TUTORIAL_STEP_1, game.Type);

                // the card summoned on the row the tutorial asks, the turn ended: the stand-in side gives the game up
                Assert.True(TypedInput.Drag(Hand, "PlaygroundView/board/cellCollection/cells5/isoObject"));
                Assert.True(RunUntil(() => TypedInput.DropDue));
                TypedInput.Drop();
                Assert.True(RunThroughTutorialUntil(() => TypedInput.Find(EndOfTurn) != null), TypedInput.Screens());
                Assert.True(TypedInput.Click(EndOfTurn));
                Assert.True(RunThroughTutorialUntil(() => Opened<VictoryDefeatUI>()), TypedInput.Screens());
                Assert.Equal((int)TutorialStep.Tuto2, Newcomer(servers).TutorialStep);
                Assert.True(TypedInput.Click("EndOfFight_VictoryUI/continueButton"));
                // the rewards' rank page of the game's end, then the tutorial menu again
                Assert.True(RunUntil(() =>
                {
                    if (TypedInput.Find("RewardUI/continueButton") != null)
                        TypedInput.Click("RewardUI/continueButton");
                    return CurrentState() == "TutoMenuState" && Opened<TutoMenuUI>();
                }), "state: " + CurrentState());

                // the next start: the tutorial menu at the second step
                EngineLoop.Shutdown();
                EngineLoop.Reset();
                typeof(UICreator).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Launcher.Scene.Load();
                LogIn("secret", "newcomer");
                Assert.True(RunUntil(() => CurrentState() == "TutoMenuState" && Opened<TutoMenuUI>()), "state: " + CurrentState());
                Assert.Equal(TutorialStep.Tuto2, OmgMain.PlayerProfile.TutoStep);
                // its play button clicked as soon as the menu has opened starts the step's game
                Assert.True(TypedInput.Click("TutoMenuUI/playButton"));
                Assert.True(RunUntil(() => CurrentState() == "TutoFightState"), "state: " + CurrentState());
                Assert.Equal(Pelnerix.OMG.Games.Common.GameType.TUTORIAL_STEP_2, servers.Game.Feature<Fight>().GameOf(Newcomer(servers)).Type);
            }
        }
    }
}
