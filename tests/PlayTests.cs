using System;
using System.Linq;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Play (issue 19): matchmaking and a whole fight against the stand-in server, resume, forfeit, emotes.</summary>
    [Collection("UnityEngineLoop")]
    public class PlayTests
    {
        const string Hand = "FrontGameUI/playerHud/handDummy/cardsHandView/CardSummon";

        static FightStateMachine Machine()
        {
            return UnityEngine.Object.FindObjectOfType<FightStateMachine>();
        }

        static string FightStateName()
        {
            var machine = Machine();
            return machine == null || machine.CurrentState == null ? null : machine.CurrentState.GetType().Name;
        }

        static void Dump(Transform t, string indent)
        {
            if (indent.Length > 8) return;
            Console.WriteLine("DUMP " + indent + t.name + " " + t.gameObject.activeInHierarchy + " " + t.position);
            foreach (Transform c in t) Dump(c, indent + "  ");
        }

        /// <summary>The screen has opened (as a person sees it, ready for clicks).</summary>
        static bool Opened<T>() where T : AnimatedMenu
        {
            var ui = UnityEngine.Object.FindObjectOfType<T>();
            return ui != null && ui.hasFinishedOpening;
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void A_game_versus_the_AI_reaches_the_first_turn_a_played_card_reaches_the_board_and_a_forfeit_leads_back()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/playButton"));
                Assert.True(RunUntil(() => TypedInput.Find("MatchmakingUI/playButton") != null
                    && TypedInput.Find("MatchmakingUI/playButton").GetComponent<UnityEngine.UI.Button>().interactable), "state: " + CurrentState());
                Assert.True(TypedInput.Click("MatchmakingUI/gameTypeSelection/leftTopButton"));
                Assert.True(TypedInput.Click("MatchmakingUI/playButton"));

                // the hand is dealt and the choice is taken once the mulligan's frame listens
                Assert.True(RunUntil(() => Machine() != null && Machine().CurrentState is MulliganState
                    && Field(Machine().CurrentState, "m_frame") != null), "state: " + CurrentState() + " / " + FightStateName());
                Assert.True(TypedInput.Click("MulliganUI/CardSummon"));
                Assert.True(TypedInput.Click("MulliganUI/confirmButton"));
                RunUntil(() => FightStateName() == "MyTurnFightState", 40);
                Assert.True(FightStateName() == "MyTurnFightState", "state: " + CurrentState() + " / " + FightStateName());

                // a card of the hand dragged onto a cell of the player's first column
                Assert.True(RunUntil(() => TypedInput.Find(Hand) != null), TypedInput.Screens());
                Assert.True(TypedInput.Drag(Hand, "PlaygroundView/board/cellCollection/cells7/isoObject"));
                Assert.True(RunUntil(() => TypedInput.DropDue));
                TypedInput.Drop();
                Assert.True(RunUntil(() => OmgMain.BoardSynchronizedState.GetSummonLocations().Any(), 10), TypedInput.Screens());

                // the forfeit, from the game menu
                Assert.True(TypedInput.Click("TopUI/gameMenuButton"));
                Assert.True(TypedInput.Click("TopUI/gameMenu/giveUpButton"));
                Assert.True(RunUntil(() => TypedInput.Find("PopupInfoUI/buttonYes") != null));
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                RunUntil(() => FightStateName() == "EndFightState", 10);
                Assert.True(FightStateName() == "EndFightState", "state: " + CurrentState() + " / " + FightStateName());
                Assert.True(RunUntil(Opened<VictoryDefeatUI>), TypedInput.Screens());
                Assert.True(TypedInput.Click("EndOfFight_DefeatUI/continueButton"));
                // back to the deck choice the game was made from, and from there to the main menu
                Assert.True(RunUntil(() => CurrentState() == "MatchMakingState" && Opened<MatchmakingUI>()), "state: " + CurrentState());
                Assert.True(TypedInput.Click("MatchmakingUI/returnButton"));
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState"), "state: " + CurrentState());
            }
        }
    }
}
