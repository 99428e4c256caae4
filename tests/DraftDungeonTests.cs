/*
 * Drives the whole client against the servers that StartServers brings up, from scene load and
 * login through the main menu, by clicking UI objects found by their path and polling the engine
 * loop until a condition holds. Each test's settings lambda shapes the player's account (kamas, a
 * draft run, dungeon progress) and keeps the Settings object, so the test can later check what the
 * server-side account holds beside what the screens show. Some steps call the servers' features
 * directly in place of a whole game, or send a frame by hand past a button the client greys out,
 * to reach the server's own handling. After each test, Dispose calls PlayTests.EndFight, since the
 * tests share the UnityEngineLoop collection.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Network;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using StandInServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.StartTests;
using DraftStep = Pelnerix.OMG.Games.Common.DraftStep;
using DungeonRewardsEvent = Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent;
using GameType = Pelnerix.OMG.Games.Common.GameType;

namespace Tests
{
    /// <summary>The draft and the dungeon from the main menu: the draft's entry, god and card picks, its
    /// games' results, resignation and rewards; the dungeon's rooms, their entry and cards bought, a room's game and
    /// its rewards.</summary>
    [Collection("UnityEngineLoop")]
    public class DraftDungeonTests : System.IDisposable
    {
        /// <summary>
        /// Called after every test, including one whose assert threw mid-fight, so the fight
        /// cleanup always runs.
        /// </summary>
        public void Dispose()
        {
            PlayTests.EndFight();
        }

        /// <summary>
        /// Paths as TypedInput resolves them; the Cards and Rooms prefixes end in "#" so that an
        /// index appended picks one of the cloned templates, as in Cards + 3 or Rooms + "2".
        /// </summary>
        const string Kamas = "TopUI/currencyCount/kamas";
        const string Entrance = "Draft_EntranceUI/";
        const string Cards = "Draft_DeckBuildingUI/cardContainer/cardTemplate(Clone)#";
        const string Rooms = "Dungeon_DungeonUI/roomSelection/grid/itemTemplate(Clone)#";

        /// <summary>
        /// False both when the object is absent and when its Selectable is not interactable, so a
        /// poll can wait on either.
        /// </summary>
        static bool Interactable(string path)
        {
            var go = TypedInput.Find(path);
            return go != null && go.GetComponent<Selectable>().interactable;
        }

        /// <summary>Waits until the screen has opened (and the frames after it have set its buttons' handlers), as a person would.</summary>
        static T Opened<T>() where T : AnimatedMenu
        {
            T screen = null;
            // The assert message names the screen type and dumps the open screens, so a timeout
            // shows where the client stopped.
            Assert.True(RunUntil(() => (screen = Object.FindObjectOfType<T>()) != null && screen.hasFinishedOpening), typeof(T).Name + "\n" + TypedInput.Screens());
            int frames = 0;
            // The counter climbs each time RunUntil asks the predicate and turns true on the sixth
            // check, leaving a few frames for the screen's handlers before a click.
            RunUntil(() => ++frames > 5);
            return screen;
        }

        /// <summary>Clicks the object once it is there and clickable.</summary>
        static void ClickWhenReady(string path)
        {
            // Waits until the object exists and is interactable; the second assert fails if the
            // click itself is not delivered.
            Assert.True(RunUntil(() => Interactable(path)), "not clickable: " + path + "\n" + TypedInput.Screens());
            Assert.True(TypedInput.Click(path));
        }

        static Session Player(Servers servers)
        {
            // Single throws unless exactly one session is logged in as "player", so a missing or
            // duplicated login fails here.
            return servers.Game.Sessions.Single(s => s.Account != null && s.Account.Login == "player");
        }

        /// <summary>A draft bought, ready to fight with a deck of the god's cards and these fights done.</summary>
        static DraftRun ReadyToFight(params bool[] wins)
        {
            // Deck holds card ids 1 to 9, and each flag in wins becomes one fight in order:
            // ReadyToFight(true, false, false) is one win then two defeats, ReadyToFight() a run
            // with no fight yet.
            return new DraftRun
            {
                Step = DraftStep.READY_TO_FIGHT, CurrentGod = (uint)God.Iop, Deck = Enumerable.Range(1, 9).Select(i => (uint)i).ToList(),
                Fights = wins.Select(w => new DraftFight { Win = w }).ToList(),
            };
        }

        /// <summary>From the main menu to the draft's progression screen.</summary>
        static void OpenProgression()
        {
            Assert.True(TypedInput.Click("MainMenuUI/draftButton"));
            Opened<DraftProgressionUI>();
        }

        /// <summary>From the main menu to the dungeon's room selection (the intro seen).</summary>
        static void OpenRooms()
        {
            Assert.True(TypedInput.Click("MainMenuUI/dungeonButton"));
            Opened<DungeonSelectionUI>();
            ClickWhenReady("Dungeon_DungeonUI/dungeonSelection/enterButton");
            Opened<DungeonRoomSelectionUI>();
            // Waits for the first room's price text, so the grid's clones exist before callers
            // look into them.
            Assert.True(RunUntil(() => TypedInput.Find(Rooms + "1/priceText") != null), TypedInput.Screens());
        }

        [Fact]
        public void A_draft_entry_bought_lowers_the_kamas_and_leads_to_the_god_choice()
        {
            // Default settings: an account with no draft run.
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/draftButton"));
                Opened<DraftEntranceUI>();
                Assert.True(Interactable(Entrance + "entrance/payEntranceButton"));
                // The button shows the entry's price of 150.
                Assert.Equal("150", Text(Entrance + "entrance/payEntranceButton/payEntranceText"));

                Assert.True(TypedInput.Click(Entrance + "entrance/payEntranceButton"));

                // Both are polled in one condition: the god choice clickable and the top bar at
                // 350, the 150 entry taken off.
                Assert.True(RunUntil(() => Interactable(Entrance + "godChoice/godChoiceButton") && Text(Kamas) == "350"), TypedInput.Screens());
                // Once the entry is bought, the pay button is gone.
                Assert.Null(TypedInput.Find(Entrance + "entrance/payEntranceButton"));
            }
        }

        [Fact]
        public void The_cards_picked_make_the_draft_deck_its_game_is_played_with_it_and_counted()
        {
            Settings settings = null;
            // a deck of three picks
            using (var servers = StartServers(s =>
            {
                (settings = s).Draft.DeckSize = 9;
                // A fresh DraftRun on the account, so the entrance opens on the god choice with no
                // entry to pay.
                s.Accounts.Single(a => a.Login == "player").Draft = new DraftRun();
            }))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/draftButton"));
                Opened<DraftEntranceUI>();
                ClickWhenReady(Entrance + "godChoice/godChoiceButton");
                ClickWhenReady(Entrance + "godChoice/godValidationButton");

                var picked = new List<uint>();
                for (int pick = 0; pick < 3; pick++)
                {
                    // the offer shown, none chosen yet
                    Assert.True(RunUntil(() => TypedInput.Find(Cards + "3/CardSummon") != null && Object.FindObjectOfType<DraftDeckBuildingUI>().hasFinishedOpening
                        && Text("Draft_DeckBuildingUI/validationButtonText") == "[DRAFT_DECKBUILDING_CHOOSE_CARDS]"), TypedInput.Screens());
                    for (int card = 1; card <= 3; card++)
                    {
                        // Ids are recorded in click order, the order the server's deck is compared
                        // in below.
                        picked.Add(TypedInput.Find(Cards + card + "/CardSummon").GetComponent<CardView>().TradingCard.Id.Value);
                        Assert.True(TypedInput.Click(Cards + card + "/CardSummon"));
                    }
                    // Waits for validation to turn clickable after the three clicks, then sends
                    // the pick.
                    ClickWhenReady("Draft_DeckBuildingUI/validationButton");
                }

                Opened<DraftProgressionUI>();
                // The server-side account, read through the Settings object the setup lambda kept.
                var draft = settings.Accounts.Single(a => a.Login == "player").Draft;
                Assert.Equal(DraftStep.READY_TO_FIGHT, draft.Step);
                // Deck keeps the picks in their order, so the two lists match element by element.
                Assert.Equal(picked, draft.Deck);

                ClickWhenReady("Draft_ProgressionUI/fightsScrollContent/nextFightPrefab(Clone)/normalButtonContainer/playButton");
                // Both the client's state and the server's game are polled, since either may come
                // first.
                Assert.True(RunUntil(() => CurrentState() == "FightState" && PlayTests.GameOfPlayer(servers) != null), "state: " + CurrentState());
                var game = PlayTests.GameOfPlayer(servers);
                var side = game.Sides.First(s => !s.IsStandIn);
                Assert.Equal(GameType.DRAFT, game.Type);
                // Both sorted, since hand and pile hold the 9 cards in their own order while
                // picked keeps the pick order.
                Assert.Equal(picked.OrderBy(c => c), side.Hand.Concat(side.Pile).Select(c => c.TradingCardId).OrderBy(c => c));

                // the game lost: the draft's first fight
                SpinService.Locked(() => servers.Game.Feature<Fight>().Finish(game, game.Other(side)));
                // draft is the run read before the game, so the lost fight appears on it without
                // reading the account again.
                Assert.False(draft.Fights.Single().Win);
            }
        }

        [Fact]
        public void A_draft_game_lost_is_counted_and_the_third_defeat_ends_the_draft_with_its_rewards()
        {
            Settings settings = null;
            // One win and two defeats already, so the defeat reported below is the third.
            using (var servers = StartServers(s => (settings = s).Accounts.Single(a => a.Login == "player").Draft = ReadyToFight(true, false, false)))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                // the fight's hook, as when the draft's game ends lost
                servers.Game.Feature<Draft>().GameEnded(Player(servers), false, GameType.DRAFT, new List<IMessageLite>());

                OpenProgression();
                // The gains button turns clickable once the run has ended.
                Assert.True(RunUntil(() => Interactable("Draft_ProgressionUI/gainsButton")), TypedInput.Screens());
                // Four results: the three fights from the setup and the defeat just reported, each
                // one line of the screens dump.
                Assert.Equal(4, TypedInput.Screens().Split('\n').Count(l => l.Contains("fightResultPrefab(Clone)/victoryText")));
                // Resigning is no longer offered after the run ended.
                Assert.Null(TypedInput.Find("Draft_ProgressionUI/resignButton"));

                Assert.True(TypedInput.Click("Draft_ProgressionUI/gainsButton"));

                // one win: the first reward phase's kamas, and a booster
                Assert.True(RunUntil(() => Text("Draft_ResultUI/rewardedKamaText") == "+100" && Text(Kamas) == "600"), TypedInput.Screens());
                Assert.Equal(1, (int)OmgMain.PlayerProfile.TotalBoosters);
                // Once its rewards are given, the server clears the account's run.
                Assert.Null(settings.Accounts.Single(a => a.Login == "player").Draft);
                Assert.True(TypedInput.Click("Draft_ResultUI/exitButton"));
                // Exit returns the client to the main menu state.
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState"), "state: " + CurrentState());
            }
        }

        [Fact]
        public void A_resigned_draft_gives_its_rewards_and_the_next_one_is_bought_again()
        {
            // A run with no fight yet.
            using (StartServers(s => s.Accounts.Single(a => a.Login == "player").Draft = ReadyToFight()))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenProgression();

                // Resigning asks for confirmation in a popup; its yes button confirms.
                ClickWhenReady("Draft_ProgressionUI/resignButton");
                ClickWhenReady("PopupInfoUI/buttonYes");

                // +50 for a run with no win, the top bar then reading 550.
                Assert.True(RunUntil(() => Text("Draft_ResultUI/rewardedKamaText") == "+50" && Text(Kamas) == "550"), TypedInput.Screens());
                Assert.True(TypedInput.Click("Draft_ResultUI/exitButton"));
                // The menu must have finished opening before its draft button is clicked again.
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState" && Object.FindObjectOfType<MainMenuUI>() != null
                    && Object.FindObjectOfType<MainMenuUI>().hasFinishedOpening), "state: " + CurrentState());
                Assert.True(TypedInput.Click("MainMenuUI/draftButton"));
                Opened<DraftEntranceUI>();
                // The pay button clickable again means the resigned run is gone and a new entry
                // has to be bought.
                Assert.True(Interactable(Entrance + "entrance/payEntranceButton"));
            }
        }

        [Fact]
        public void Entries_beyond_the_kamas_are_refused_with_the_kamas_unchanged()
        {
            Settings settings = null;
            using (StartServers(s =>
            {
                var player = (settings = s).Accounts.Single(a => a.Login == "player");
                // 100 kamas, below the draft's 150 entry; the first room's buy button also shows
                // disabled below.
                player.Kamas = 100;
                // Intro already seen, so OpenRooms goes straight to the dungeon selection.
                player.DungeonVideoSeen = true;
            }))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                var player = settings.Accounts.Single(a => a.Login == "player");

                // the draft: the client's own refusal (greyed out), and the server's when the client's balance is behind
                Assert.True(TypedInput.Click("MainMenuUI/draftButton"));
                Opened<DraftEntranceUI>();
                // The client greys the pay button itself.
                Assert.Contains("payEntranceButton [Button disabled]", TypedInput.Screens());
                // The purchase is sent straight through a frame on the client's connection, past
                // the disabled button, to get the server's refusal.
                new DraftFrame(OmgMain.Connection).PurchaseDraftEntranceCmd();
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("[DRAFT_ENTRANCE_ERROR_NO_ENOUGHT_CURRENCY]")), TypedInput.Screens());
                // The server opened no run.
                Assert.Null(player.Draft);
                ClickWhenReady(Entrance + "exitButton0");
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState" && Object.FindObjectOfType<MainMenuUI>() != null
                    && Object.FindObjectOfType<MainMenuUI>().hasFinishedOpening), "state: " + CurrentState());

                // the dungeon's room: the same, the server's refusal leaving the dungeon
                OpenRooms();
                Assert.Contains("roomSelection/grid/itemTemplate(Clone)/buyButton [Button disabled]", TypedInput.Screens());
                // The same for room 1, sent past its disabled buy button.
                new DungeonFrame(OmgMain.Connection).BuyDungeonRoomEntryCmd(new DungeonRoomId(1));
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState"), "state: " + CurrentState());
                // No room bought and the kamas unchanged, both on the server's account and in the
                // top bar.
                Assert.Equal(0u, player.DungeonBoughtRoom);
                Assert.Equal(100, player.Kamas);
                Assert.Equal("100", Text(Kamas));
            }
        }

        [Fact]
        public void A_dungeon_room_entry_bought_leads_to_its_game_and_its_end_to_the_rewards()
        {
            Settings settings = null;
            // Default settings: the intro not yet seen.
            using (var servers = StartServers(s => settings = s))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                var player = settings.Accounts.Single(a => a.Login == "player");
                // the first visit begins with the intro, seen once skipped
                Assert.True(TypedInput.Click("MainMenuUI/dungeonButton"));
                Opened<DungeonIntro>();
                ClickWhenReady("Dungeon_DungeonIntroUI/skipButton");
                Opened<DungeonSelectionUI>();
                // Skipping the intro marks it seen on the server's account.
                Assert.True(RunUntil(() => player.DungeonVideoSeen));
                ClickWhenReady("Dungeon_DungeonUI/dungeonSelection/enterButton");
                Opened<DungeonRoomSelectionUI>();

                ClickWhenReady(Rooms + "1/buyButton");

                Opened<MatchmakingUI>();
                // The top bar reads 300 once the room's entry is paid.
                Assert.True(RunUntil(() => Text(Kamas) == "300"), TypedInput.Screens());
                // The entry bought is room 1's.
                Assert.Equal(1u, player.DungeonBoughtRoom);
                // a game the server refuses (the entry no longer there) before the versus screen has loaded: the
                // alert, the deck choice again and no versus screen
                player.DungeonBoughtRoom = 0;
                // Play is clicked with the entry cleared on the server, so the server refuses this
                // game.
                Assert.True(TypedInput.Click("MatchmakingUI/playButton"));
                ClickWhenReady("PopupInfoUI/buttonOk");
                Opened<MatchmakingUI>();
                Assert.Null(TypedInput.Find("WaitOpponentVersusUI"));
                // Nothing threw in the engine loop while the refusal was handled.
                Assert.Equal(0, EngineLoop.ExceptionCount);
                // With the entry restored, the second play is accepted.
                player.DungeonBoughtRoom = 1;
                Assert.True(TypedInput.Click("MatchmakingUI/playButton"));
                Assert.True(RunUntil(() => CurrentState() == "FightState" && PlayTests.GameOfPlayer(servers) != null), "state: " + CurrentState());
                var game = PlayTests.GameOfPlayer(servers);
                Assert.Equal(GameType.DUNGEON_ROOM, game.Type);

                // the game won: the room's entry used, a gold chest a card lacking, each opened by a click to show its card
                PlayTests.MulliganToFirstTurn();
                // A copy of the card counts before the win, to find which cards the chests add.
                var held = new Dictionary<uint, int>(player.Cards);
                // The player's side is the winner.
                SpinService.Locked(() => servers.Game.Feature<Fight>().Finish(game, game.Sides.First(s => !s.IsStandIn)));
                // The win used up the entry.
                Assert.Equal(0u, player.DungeonBoughtRoom);
                Opened<VictoryDefeatUI>();
                ClickWhenReady("EndOfFight_VictoryUI/continueButton");
                Opened<DungeonRewardUI>();
                var shown = new List<uint>();
                // The three gold chests are the clones #1 to #3.
                foreach (var chest in new[] { "#1", "#2", "#3" })
                {
                    ClickWhenReady("Dungeon_DungeonRewardUI/chestPrefabGold(Clone)" + chest + "/button");
                    // Waits for the card reward's text, which appears once the click has opened
                    // the chest.
                    Assert.True(RunUntil(() => Text("Dungeon_DungeonRewardUI/chestPrefabGold(Clone)" + chest + "/rewardDummy/CardRewardUI(Clone)/text") != null), TypedInput.Screens());
                    // the chest's reward holds a card view of its card
                    shown.Add(TypedInput.Find("Dungeon_DungeonRewardUI/chestPrefabGold(Clone)" + chest + "/rewardDummy/CardRewardUI(Clone)/cardsTransfrom/cardsDummy0/CardSummon").GetComponent<CardView>().TradingCard.Id.Value);
                }
                // The cards shown must be exactly those new to the player or held in more copies
                // than before the win; both sides sorted, since chests open in click order.
                Assert.Equal(player.Cards.Keys.Where(c => !held.ContainsKey(c) || player.Cards[c] > held[c]).OrderBy(c => c), shown.OrderBy(c => c));
                ClickWhenReady("Dungeon_DungeonRewardUI/continueButton");
                // The dungeon rewards lead on to the RewardUI screen.
                Assert.True(RunUntil(() => TypedInput.Find("RewardUI/continueButton") != null), TypedInput.Screens());
            }
        }

        [Fact]
        public void A_room_lost_gives_kamas_and_a_room_won_or_its_cards_bought_its_cards_and_the_next_room()
        {
            Settings settings = null;
            using (var servers = StartServers(s =>
            {
                var player = (settings = s).Accounts.Single(a => a.Login == "player");
                // Intro seen, room 1's entry already bought, 1000 kamas, and one copy of card 1,
                // so buying the cards below adds only the copies lacking.
                player.DungeonVideoSeen = true;
                player.DungeonBoughtRoom = 1;
                player.Kamas = 1000;
                player.Cards[1] = 1;
            }))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                var player = settings.Accounts.Single(a => a.Login == "player");

                // the fight's hook, as when the room's game ends lost (a silver chest of kamas), then as when it ends won
                // (a gold chest a card lacking, up to a deck's 3 of each)
                var after = new List<IMessageLite>();
                // GameEnded appends the messages to send into after, so the rewards event is read
                // from that list.
                servers.Game.Feature<Dungeons>().GameEnded(Player(servers), false, GameType.DUNGEON_ROOM, after);
                var lost = after.OfType<DungeonRewardsEvent>().Single();
                Assert.False(lost.Victory);
                // One silver chest of 50 kamas, taking 1000 to 1050.
                Assert.Equal(50, lost.ChestsList.Single().Reward.Kamas);
                Assert.Equal(1050, player.Kamas);
                // A lost room is not counted as done.
                Assert.Empty(player.DungeonRoomsDone);
                // The entry is used even when the game is lost.
                Assert.Equal(0u, player.DungeonBoughtRoom);
                player.DungeonBoughtRoom = 1; // bought again
                // Cleared so the won game's event is the only one read.
                after.Clear();
                servers.Game.Feature<Dungeons>().GameEnded(Player(servers), true, GameType.DUNGEON_ROOM, after);
                var rewards = after.OfType<DungeonRewardsEvent>().Single();
                Assert.True(rewards.Victory);
                // Three chests of one card each: cards 4, 5 and 16, sorted since the chests' order
                // is not compared.
                Assert.Equal(new uint[] { 4, 5, 16 }, rewards.ChestsList.Select(c => c.Reward.TradingCardIdsList.Single()).OrderBy(c => c));
                // Each rewarded card is now held in 3 copies.
                Assert.Equal(new[] { 3, 3, 3 }, new uint[] { 4, 5, 16 }.Select(c => player.Cards[c]));
                Assert.Equal(0u, player.DungeonBoughtRoom);

                OpenRooms();
                // Room 2 opens for purchase once room 1 is done.
                Assert.True(RunUntil(() => Interactable(Rooms + "2/buyButton")), TypedInput.Screens());

                // the next room's cards bought: the copies lacking
                Assert.True(TypedInput.Click(Rooms + "2/dummyTransform/DungeonRoomItem/progressionButton"));
                Opened<Assets.Code.Game.UI.Dungeon.DungeonCardsPreviewUI>();
                ClickWhenReady("Dungeon_DungeonCardsPreviewUI/dungeonRooms1/buyInfoDummy/buyButton");
                // The cards bought take the balance from 1050 to 350.
                Assert.True(RunUntil(() => Text(Kamas) == "350"), TypedInput.Screens());
                // Card 1 goes from 1 to 3 copies, and cards 2 and 3 also end at 3.
                Assert.Equal(new[] { 3, 3, 3 }, new uint[] { 1, 2, 3 }.Select(c => player.Cards[c]));
                // Buying room 2's cards marks it done, beside room 1 won above.
                Assert.Equal(new uint[] { 1, 2 }, player.DungeonRoomsDone);
                // The preview then shows its cards as already owned.
                Assert.True(RunUntil(() => Text("Dungeon_DungeonCardsPreviewUI/dungeonRooms1/buyInfoDummy/buyInfoText") == "[DUNGEON_CARD_PREVIEW_ALREADY_OWN_CARDS]"), TypedInput.Screens());
            }
        }
    }
}
