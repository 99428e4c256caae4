using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;
using Newtonsoft.Json.Linq;
using Pelnerix.OMG.Games;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Quests, season rewards, rank and statistics, the leaderboard and the news, against the
    /// stand-in accounts of server.json: player (quests 1 at 0/1 and 3 at 1/2), veteran (quest 2 completed, 1200 kamas),
    /// rookie (season 1's reward of 100 kamas to claim, 50 kamas).</summary>
    [Collection("UnityEngineLoop")]
    public class ProgressionTests : System.IDisposable
    {
        public void Dispose()
        {
            PlayTests.EndFight();
        }

        /// <summary>The digits of the top bar's kamas, as shown.</summary>
        static string ShownKamas()
        {
            var kamas = TypedInput.Find("TopUI/currencyCount/kamas");
            return kamas == null ? null : Regex.Replace(kamas.GetComponent<UnityEngine.UI.Text>().text, "[^0-9]", "");
        }

        static PlayerQuest Quest(uint id)
        {
            return OmgMain.QuestManager.GetPlayerQuests(q => q.Uuid.Value == id).SingleOrDefault();
        }

        /// <summary>Runs a reward display (a claim) to its end; false when it did not end within the time.</summary>
        static bool Run(Func<Action, IEnumerator> display, int seconds)
        {
            bool done = false;
            new GameObject("Host").AddComponent<Host>().StartCoroutine(display(() => done = true));
            return RunUntil(() => done, seconds);
        }

        [Fact]
        public void Claiming_a_completed_quest_adds_its_reward_to_the_shown_currency()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu("veteran");

                // the menu claims the completed quest 2 (30 kamas) by itself
                Assert.True(RunUntil(() => ShownKamas() == "1230"), "kamas shown: " + ShownKamas());
                Assert.Equal(QuestStatus.Rewarded, Quest(2).QuestState);
            }
        }

        [Fact]
        public void A_claim_for_an_uncompleted_quest_is_refused()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                var quest = Quest(1);
                Assert.Equal(QuestStatus.Started, quest.QuestState);

                // answered (the display ends before its 10 s time-out) without the quest's reward
                Assert.True(Run(done => new QuestRewardDisplay(new[] { quest }).Execute(done), 8), "no answer to the claim");
                Assert.Equal(500u, OmgMain.PlayerProfile.Kamas);
                Assert.Equal(QuestStatus.Started, Quest(1).QuestState);
            }
        }

        [Fact]
        public void A_reset_puts_another_shipped_quest_in_place_once_a_day()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/questButton"));
                const string First = "QuestSummaryUI/questsContainer/questPrefab";
                Assert.True(RunUntil(() => TypedInput.Find(First + "/resetButton") != null));
                var replaced = TypedInput.Find(First).GetComponent<ChallengeUI>().Info.Uuid.Value;

                Assert.True(TypedInput.Click(First + "/resetButton"));
                // quest 2 is the first shipped daily quest the player does not hold
                Assert.True(RunUntil(() => Quest(2) != null && Quest(replaced) == null));
                Assert.Equal(2, OmgMain.QuestManager.GetPlayerQuests(QuestType.Daily).Count());
                // the summary, refreshed, offers no second reset today
                Assert.True(RunUntil(() => TypedInput.Find(First) != null && TypedInput.Find(First + "/resetButton") == null));
            }
        }

        [Fact]
        public void An_ended_seasons_reward_is_claimed_once()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu("rookie");

                // the menu claims season 1's reward by itself: 50 + 100 kamas
                Assert.True(RunUntil(() => ShownKamas() == "150"), "kamas shown: " + ShownKamas());
                // its reward screen, continued, ends the claim
                Assert.True(RunUntil(() =>
                {
                    if (TypedInput.Find("RewardUI/continueButton") != null)
                        TypedInput.Click("RewardUI/continueButton");
                    return OmgMain.PlayerProfile.SeasonsToReward.Count == 0;
                }));

                // a second claim is answered by the error event, without kamas
                Assert.True(Run(done => new SeasonRewardDisplay(new SeasonId(1u)).Execute(done), 8), "no answer to the claim");
                Assert.Equal(150u, OmgMain.PlayerProfile.Kamas);
            }
        }

        [Fact]
        public void The_leaderboard_lists_the_accounts_in_rank_order_with_the_players_own_entry()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();

                Assert.True(TypedInput.Click("TopUI/ladderButton"));
                Assert.True(RunUntil(() => UnityEngine.Object.FindObjectOfType<LadderUI>() != null && UnityEngine.Object.FindObjectOfType<LadderUI>().hasFinishedOpening), "no ladder");

                // the season's board, rows as shown: their rank, then their nickname
                var rows = new SortedDictionary<int, string>();
                int? rank = null;
                foreach (var line in TypedInput.Screens().Split('\n').Where(l => l.Contains("LadderUI(Clone)/ladder/")))
                {
                    var m = Regex.Match(line, "/(rank|pseudo): (.*)$");
                    if (m.Success && m.Groups[1].Value == "rank")
                        rank = int.Parse(m.Groups[2].Value.Trim());
                    else if (m.Success)
                        rows[rank.Value] = m.Groups[2].Value.Trim();
                }
                // server.json's accounts by their rank points
                Assert.Equal(new[] { "Veteran", "Player", "Rookie" }, rows.Values);
                Assert.Equal(new[] { 1, 2, 3 }, rows.Keys);
                Assert.Equal("Player", TypedInput.Find("LadderUI/player/pseudo").GetComponent<UnityEngine.UI.Text>().text);
                Assert.Equal("2", TypedInput.Find("LadderUI/player/rank").GetComponent<UnityEngine.UI.Text>().text);
            }
        }

        [Fact]
        public void The_news_screen_shows_the_news_lists_titles()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                var file = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "stubs", "Server", "news.json");
                var titles = JObject.Parse(File.ReadAllText(file))["NEWS"].Select(i => (string)i["name"]).ToList();

                Assert.True(RunUntil(() => OmgMain.NewsManager.IsInitialized));
                Assert.True(TypedInput.Click("MainMenuUI/newsButton"));
                Assert.True(RunUntil(() => TypedInput.Find("NewsUI/window/newsContainer/newsElementPrefab/title") != null), "no news shown");

                var shown = TypedInput.Screens().Split('\n').Where(l => l.Contains("NewsUI(Clone)/window/newsContainer/") && l.Contains("/title: "))
                    .Select(l => l.Substring(l.IndexOf("/title: ", StringComparison.Ordinal) + "/title: ".Length).Trim()).ToList();
                Assert.Equal(titles, shown);
            }
        }

        [Fact]
        public void After_a_game_the_rank_statistics_and_quest_progress_change()
        {
            using (var servers = PlayTests.FirstTurnVersusAI())
            {
                var xp = OmgMain.PlayerProfile.PlayerRank.m_xp;
                var fight = servers.Game.Feature<StandInServer.Fight>();
                var game = PlayTests.GameOfPlayer(servers);

                // the game ends won by the player's (Iop) side
                StandInServer.SpinService.Locked(() => fight.Finish(game, game.Sides.First(s => !s.IsStandIn)));

                Assert.True(RunUntil(() => OmgMain.PlayerProfile.PlayerRank.m_xp == xp + 30), "rank points: " + OmgMain.PlayerProfile.PlayerRank.m_xp);
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.GetGodStats(God.Iop).Victory == 5));
                // quest 1 (win a game) is done
                Assert.True(RunUntil(() => Quest(1).QuestState == QuestStatus.Succeed));
                Assert.Equal(1, OmgMain.QuestManager.GetPlayerProgression(1u).Current);
            }
        }
    }
}
