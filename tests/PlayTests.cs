using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using com.pelnerix.omg.data;
using StandInServer;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Play: matchmaking and a whole fight against the stand-in server, resume, forfeit, emotes.</summary>
    [Collection("UnityEngineLoop")]
    public class PlayTests : IDisposable
    {
        public void Dispose()
        {
            EndFight();
        }

        /// <summary>A test's game leaves nothing behind for the next start.</summary>
        internal static void EndFight()
        {
            // a game's events left playing when a test ends stopped with the frame loop: the next start is a new process
            Assets.Code.Game.Events.GameEventLogicExecutor.Invalidate();
            typeof(Assets.Code.Game.Events.GameEventLogicExecutor).GetField("m_executing", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            OmgMain.ClearFightInfo();
            OmgMain.BoardSynchronizedState = null;
            // and the screens left open listen to the profile no more
            typeof(OmgMain).GetField("OnPlayerProfileLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        const string Hand = "FrontGameUI/playerHud/handDummy/cardsHandView/CardSummon";
        /// <summary>A cell of the player's first column (x 1, y 2).</summary>
        const string EndOfTurn = "FrontGameUI/playerHud/EndOfTurnButton/button";
        const string AlliedCellObject = "PlaygroundView/board/cellCollection/cells7";
        const string AlliedCell = AlliedCellObject + "/isoObject";

        static FightStateMachine Machine()
        {
            return UnityEngine.Object.FindObjectOfType<FightStateMachine>();
        }

        internal static string FightStateName()
        {
            var machine = Machine();
            return machine == null || machine.CurrentState == null ? null : machine.CurrentState.GetType().Name;
        }

        static int HandCount()
        {
            return OmgMain.FrontGameUI.PlayerHandView.CardCount;
        }

        internal static Game GameOfPlayer(Servers servers)
        {
            return servers.Game.Feature<Fight>().GameOf(servers.Game.Feature<Fight>().Settings.Accounts.First(a => a.Login == "player"));
        }

        /// <summary>From the main menu: the deck choice, a game of that type (its game type button) with the Iop preset deck.</summary>
        static void Play(string gameTypeButton)
        {
            Assert.True(TypedInput.Click("MainMenuUI/playButton"));
            Assert.True(RunUntil(() => Opened<MatchmakingUI>() && TypedInput.Find("MatchmakingUI/playButton").GetComponent<UnityEngine.UI.Button>().interactable),
                "state: " + CurrentState());
            Assert.True(TypedInput.Click("MatchmakingUI/gameTypeSelection/" + gameTypeButton));
            Assert.True(TypedInput.Click("MatchmakingUI/playButton"));
        }

        /// <summary>The mulligan replacing one card, up to the player's first turn.</summary>
        internal static void MulliganToFirstTurn()
        {
            // the hand is dealt and the choice is taken once the mulligan's frame listens
            Assert.True(RunUntil(() => Machine() != null && Machine().CurrentState is MulliganState
                && Field(Machine().CurrentState, "m_frame") != null), "state: " + CurrentState() + " / " + FightStateName());
            Assert.True(TypedInput.Click("MulliganUI/CardSummon"));
            Assert.True(TypedInput.Click("MulliganUI/confirmButton"));
            // the turn has started on the screen: the end of turn can be clicked
            Assert.True(RunUntil(() => FightStateName() == "MyTurnFightState" && HandCount() == 6 && TypedInput.Find(EndOfTurn) != null
                && TypedInput.Find(EndOfTurn).GetComponent<UnityEngine.UI.Button>().interactable), "state: " + CurrentState() + " / " + FightStateName());
            // both sides' dofus, one a row
            Assert.Equal(10, OmgMain.BoardSynchronizedState.GetDofusLocations().Count());
        }

        [Fact]
        public void A_won_god_unlock_game_makes_the_gods_preset_deck_selectable()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/playButton"));
                Assert.True(RunUntil(() => Opened<MatchmakingUI>() && TypedInput.Find("MatchmakingUI/playButton").GetComponent<UnityEngine.UI.Button>().interactable));
                Assert.True(TypedInput.Click("MatchmakingUI/godSelection/godButtons2/enableToggleAnimated"));
                Assert.True(RunUntil(() => Text("MatchmakingUI/deckSelection/godNameText") == "-[GOD_FULLNAME_ENUTROF]-"));
                Assert.False(OmgMain.PlayerProfile.IsPrecoDeckUnlocked(God.Enutrof));
                Assert.True(TypedInput.Click("MatchmakingUI/deckSelection/buyButton"));
                Assert.True(RunUntil(() => CurrentState() == "FightState" && GameOfPlayer(servers) != null), "state: " + CurrentState());
                var game = GameOfPlayer(servers);
                Assert.Equal(Pelnerix.OMG.Games.Common.GameType.UNLOCK_ENUTROF, game.Type);

                SpinService.Locked(() => servers.Game.Feature<Fight>().Finish(game, game.Sides[0]));
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.IsPrecoDeckUnlocked(God.Enutrof)));
            }
        }

        /// <summary>The servers started and logged in, a game versus the AI up to the player's first turn.</summary>
        internal static Servers FirstTurnVersusAI(Action<Settings> change = null)
        {
            var servers = StartServers(change);
            Launcher.Scene.Load();
            LogInToMainMenu();
            Play("leftTopButton");
            MulliganToFirstTurn();
            return servers;
        }

        /// <summary>The servers started (a search waiting a second for another session) and logged in, an unranked search.</summary>
        static Servers SearchingUnranked()
        {
            var servers = StartServers();
            servers.Game.Feature<Fight>().Settings.Fight.SearchSeconds = 1;
            Launcher.Scene.Load();
            LogInToMainMenu();
            Play("leftButton");
            return servers;
        }

        /// <summary>Drags a card of the hand that the action points pay for (the deck is shuffled) onto the target and drops
        /// it as a person does.</summary>
        static void DragFromHand(string target)
        {
            Assert.True(RunUntil(() => TypedInput.Find(Hand) != null));
            var points = int.Parse(Text("FrontGameUI/playerHud/paCount/currentActionPointText"));
            var card = Enumerable.Range(1, HandCount()).Select(n => Hand + "#" + n).First(c => int.Parse(Text(c + "/rttableDisplay/actionPoint")) <= points);
            Assert.True(TypedInput.Drag(card, target));
            Assert.True(RunUntil(() => TypedInput.DropDue));
            TypedInput.Drop();
        }

        /// <summary>The stand-in's one summon (its NEW_SUMMON event) stands on the board at the allied cell, its view showing
        /// its card's attack and life.</summary>
        static void SummonOnBoard(Servers servers)
        {
            var summoned = GameOfPlayer(servers).Summons.Single().Event;
            var summon = Assert.IsType<SummonController>(OmgMain.Playground.Board.GetFightObject(summoned.Int1));
            var card = (SummonCardData)GameSingleton.Instance.GetTradingCard(new TradingCardId(summoned.Uint1)).CardData;
            Assert.Equal(new Coords(1, 2), summon.Coords);
            Assert.Equal(card.Attack + "/" + card.Life, Text(AlliedCellObject + "/Summon/attackText") + "/" + Text(AlliedCellObject + "/Summon/lifeText"));
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void A_game_versus_the_AI_reaches_the_first_turn_a_played_card_reaches_the_board_and_a_forfeit_leads_back()
        {
            using (var servers = FirstTurnVersusAI())
            {

                DragFromHand(AlliedCell);
                Assert.True(RunUntil(() => OmgMain.BoardSynchronizedState.GetSummonLocations().Any() && HandCount() == 5
                    && TypedInput.Find(AlliedCellObject + "/Summon") != null, 10), TypedInput.Screens());
                Assert.Equal(new CardTargetCell(new Coords(1, 2)), OmgMain.BoardSynchronizedState.GetSummonLocations().Single());
                SummonOnBoard(servers);

                // the forfeit, from the game menu
                Assert.True(TypedInput.Click("TopUI/gameMenuButton"));
                Assert.True(TypedInput.Click("TopUI/gameMenu/giveUpButton"));
                Assert.True(RunUntil(() => TypedInput.Find("PopupInfoUI/buttonYes") != null));
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                Assert.True(RunUntil(() => FightStateName() == "EndFightState", 10), "state: " + CurrentState() + " / " + FightStateName());
                Assert.True(RunUntil(Opened<VictoryDefeatUI>), TypedInput.Screens());
                Assert.True(TypedInput.Click("EndOfFight_DefeatUI/continueButton"));
                // the rank lost, then back to the deck choice the game was made from, and from there to the main menu
                Assert.True(RunUntil(() => TypedInput.Find("RewardUI/continueButton") != null));
                Assert.True(RunUntil(() =>
                {
                    if (TypedInput.Find("RewardUI/continueButton") != null)
                        TypedInput.Click("RewardUI/continueButton");
                    return CurrentState() == "MatchMakingState" && Opened<MatchmakingUI>();
                }), "state: " + CurrentState());
                Assert.True(TypedInput.Click("MatchmakingUI/returnButton"));
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState"), "state: " + CurrentState());
            }
        }

        [Fact]
        public void Ending_the_turn_passes_it_to_the_stand_in_side_which_ends_it_at_once()
        {
            using (var servers = FirstTurnVersusAI())
            {

                Assert.True(TypedInput.Click(EndOfTurn));
                Assert.False(TypedInput.Find(EndOfTurn) != null && TypedInput.Find(EndOfTurn).GetComponent<UnityEngine.UI.Button>().interactable);
                // the stand-in's turn (2) has passed: the player's turn again, the end of turn clickable again
                Assert.True(RunUntil(() => GameOfPlayer(servers).Turn == 3 && FightStateName() == "MyTurnFightState"
                    && TypedInput.Find(EndOfTurn) != null && TypedInput.Find(EndOfTurn).GetComponent<UnityEngine.UI.Button>().interactable),
                    "state: " + FightStateName());
                Assert.Equal(0, GameOfPlayer(servers).TurnIndex);
            }
        }

        [Fact]
        public void A_card_the_client_or_the_stand_in_refuses_goes_back_to_the_hand()
        {
            using (var servers = FirstTurnVersusAI())
            {

                // a pile is no place to play a card: MyTurnFrame.IsPlayable refuses it, nothing is sent
                DragFromHand("PlaygroundView/board/allyDrawingPile");
                Assert.Contains(Pelnerix.Framework.i18n.i18nTextKey.INVALID_CARD_MOVE.ToString(), TypedInput.Screens());
                Assert.True(RunUntil(() => HandCount() == 6));
                Assert.Equal(6, GameOfPlayer(servers).Sides[0].Hand.Count);

                // a card the stand-in does not have in the player's hand: its CommandErrorEvent puts it back
                GameOfPlayer(servers).Sides[0].Hand.Clear();
                DragFromHand(AlliedCell);
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("This card is not in the player hand")), TypedInput.Screens());
                Assert.True(RunUntil(() => HandCount() == 6 && !OmgMain.FrontGameUI.PlayerHandView.AnyCardInteraction));
                Assert.Empty(OmgMain.BoardSynchronizedState.GetSummonLocations());
            }
        }

        [Fact]
        public void Summons_spend_the_action_points_walk_and_hit_until_the_opponents_true_dofus_falls_and_the_game_is_won()
        {
            // points enough for any card the client lets go; a Dofus that one hit takes down
            using (var servers = FirstTurnVersusAI(s => { s.Fight.ActionPoints = 20; s.Fight.DofusLife = 1; }))
            {
                const string Points = "FrontGameUI/playerHud/paCount/", FirstRow = "PlaygroundView/board/cellCollection/cells5/isoObject";
                var side = GameOfPlayer(servers).Sides[0];
                Assert.True(RunUntil(() => Text(Points + "availableActionPointText") == "/20" && Text(Points + "currentActionPointText") == "20"));
                DragFromHand(FirstRow);
                Assert.True(RunUntil(() => HandCount() == 5 && side.ActionPoints < 20 && Text(Points + "currentActionPointText") == side.ActionPoints.ToString()));

                // refused, back in the hand: a summon on the occupied cell, a card the points left don't pay for
                DragFromHand(FirstRow);
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("An empty cell is required") && HandCount() == 5), TypedInput.Screens());
                side.ActionPoints = 0;
                DragFromHand(AlliedCell);
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("No enough PA") && HandCount() == 5), TypedInput.Screens());
                var summon = GameOfPlayer(servers).Summons.Single().Id;

                // the summon walks a cell a turn to the opponent's true Dofus (row 0) and takes it down
                Assert.True(RunUntil(() =>
                {
                    if (TypedInput.Find(EndOfTurn) != null && TypedInput.Find(EndOfTurn).GetComponent<UnityEngine.UI.Button>().interactable)
                        TypedInput.Click(EndOfTurn);
                    return Opened<VictoryDefeatUI>();
                }, 120), TypedInput.Screens());
                Assert.NotNull(TypedInput.Find("EndOfFight_VictoryUI/continueButton"));
                // on the cell before the Dofus (x 8), as its path shows it
                Assert.Equal(TypedInput.Find("PlaygroundView/board/cellCollection/cells40/Summon"), OmgMain.Playground.Board.GetFightObject(summon).gameObject);

                // the game's rewards, then the won game quest's on the screen they closed: its coroutines start
                var errors = new List<string>();
                Application.LogCallback keep = (message, stack, type) => { if (type == LogType.Error) errors.Add(message); };
                Application.logMessageReceived += keep;
                Assert.True(TypedInput.Click("EndOfFight_VictoryUI/continueButton"));
                Assert.True(RunUntil(() =>
                {
                    if (TypedInput.Find("RewardUI/continueButton") != null)
                        TypedInput.Click("RewardUI/continueButton");
                    return CurrentState() == "MatchMakingState";
                }), "state: " + CurrentState());
                Application.logMessageReceived -= keep;
                Assert.DoesNotContain(errors, e => e.Contains("inactive"));
            }
        }

        [Fact]
        public void A_search_cancelled_in_time_leads_back_to_the_deck_choice_and_starts_no_game()
        {
            using (var servers = SearchingUnranked())
            {
                // the waiting screen has started (it keeps the cancel button of its UI mode)
                Assert.True(RunUntil(() => Opened<WaitOpponentVersusUI>() && TypedInput.Find("WaitOpponentVersusUI/cancelButtonMobile") == null));
                Assert.True(TypedInput.Click("WaitOpponentVersusUI/cancelButton"));

                Assert.True(RunUntil(() => Opened<MatchmakingUI>()), TypedInput.Screens());
                var waited = Time.realtimeSinceStartup;
                RunUntil(() => Time.realtimeSinceStartup > waited + 2, 5);
                Assert.Null(GameOfPlayer(servers));
                Assert.Equal("MatchMakingState", CurrentState());
            }
        }

        [Fact]
        public void An_unranked_search_no_one_else_makes_is_played_against_the_stand_in_side_which_answers_emotes()
        {
            using (var servers = SearchingUnranked())
            {
                MulliganToFirstTurn();
                Assert.Equal(Pelnerix.OMG.Games.Common.GameType.RANDOM_UNRANKED, OmgMain.FightInfo.FightConfig.GameType);

                // against a player (not the AI) the quick chat opens
                Assert.True(RunUntil(() => TypedInput.Find("FastChatUI/openButton") != null), TypedInput.Screens());
                Assert.True(TypedInput.Click("FastChatUI/openButton"));
                var answers = new List<FastChatEntry>();
                var frame = new FastChatFrame(OmgMain.Connection);
                frame.WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesPlayingPublicProtocol.FastChatEvent>(e =>
                {
                    answers.Add((FastChatEntry)e.Entry);
                    return Enumerable.Empty<object>().GetEnumerator();
                });
                // its choices take clicks once it has set them up
                Assert.True(RunUntil(() => TypedInput.Find("FastChatUI/choices/emote2").GetComponent<FastChatMessageBtn>().OnMouseClick != null));
                Assert.True(TypedInput.Click("FastChatUI/choices/emote2"));
                Assert.True(RunUntil(() => answers.Count == 1));
                Assert.Equal(FastChatEntry.EMOTE_2, answers.Single());
                frame.Dispose();
            }
        }

        [Fact]
        public void Logging_in_while_a_game_runs_resumes_it_where_it_was()
        {
            using (var servers = FirstTurnVersusAI())
            {
                DragFromHand(AlliedCell);
                Assert.True(RunUntil(() => GameOfPlayer(servers).Summons.Count == 1 && HandCount() == 5));

                // the program quits during the game and starts again
                EngineLoop.Shutdown();
                EngineLoop.Reset();
                typeof(UICreator).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Launcher.Scene.Load();
                LogIn("secret");

                Assert.True(RunUntil(() => CurrentState() == "FightState" && FightStateName() == "MyTurnFightState"),
                    "state: " + CurrentState() + " / " + FightStateName());
                Assert.True(RunUntil(() => HandCount() == 5 && TypedInput.Find(AlliedCellObject + "/Summon") != null), TypedInput.Screens());
                Assert.Equal(new CardTargetCell(new Coords(1, 2)), OmgMain.BoardSynchronizedState.GetSummonLocations().Single());
                SummonOnBoard(servers);
            }
        }
    }
}
