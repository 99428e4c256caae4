// Stand-in server (not the game's server): the account's season rank (rank points, the level they make, the best
// level), its statistics by god and winning streak, and its end-of-season rewards - sent at login, the season
// rewards claimed, and all moved on by a finished game (GameEnded).
using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    /// <summary>Games won and played with a god.</summary>
    public sealed class GodStatistics
    {
        public int Victories { get; set; }
        public int GamesCount { get; set; }
    }

    /// <summary>An ended season's reward not claimed yet: the level reached and the kamas it gives.</summary>
    public sealed class SeasonReward
    {
        public int Level { get; set; }
        public int Kamas { get; set; }
    }

    public sealed partial class Account
    {
        /// <summary>Season rank points; the level follows from them.</summary>
        public int Xp { get; set; }
        public int BestLevel { get; set; }
        /// <summary>God (its number) -> games won and played with it.</summary>
        public Dictionary<int, GodStatistics> GodStats { get; set; } = new Dictionary<int, GodStatistics>();
        public int WinStreak { get; set; }
        /// <summary>Season id -> its reward, until claimed.</summary>
        public Dictionary<uint, SeasonReward> SeasonsToReward { get; set; } = new Dictionary<uint, SeasonReward>();

        public int Victories { get { return GodStats.Values.Sum(s => s.Victories); } }
        public int GamesCount { get { return GodStats.Values.Sum(s => s.GamesCount); } }
    }

    public sealed partial class Settings
    {
        /// <summary>Rank points a level, won for a victory and lost for a defeat.</summary>
        public int XpPerLevel { get; set; } = 100;
        public int XpPerVictory { get; set; } = 30;
        public int XpPerDefeat { get; set; } = 10;
    }

    public sealed class Rank : GameFeature
    {
        public override void FillAccount(Session session, PlayerPublicProtocol.PlayerAccountLoadedEvent.Builder account)
        {
            account.SetSeasonRank(RankInfo(session.Account));
            foreach (var season in session.Account.SeasonsToReward.Keys)
                account.AddSeasonsToReward((int)season);
        }

        public override void AccountLoaded(Session session)
        {
            session.Peer.Send(PlayerPublicProtocol.PlayerGodStatisticsLoadedEvent.CreateBuilder()
                .AddRangeAllGodStats(session.Account.GodStats.Select(s => GodStat(s.Key, s.Value))).Build());
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            if (!(message is PlayerPublicProtocol.ClaimRewardForSeasonCmd))
                return false;
            var account = session.Account;
            var season = ((PlayerPublicProtocol.ClaimRewardForSeasonCmd)message).SeasonId;
            SeasonReward reward;
            if (!account.SeasonsToReward.TryGetValue(season, out reward))
            {
                session.Peer.Send(PlayerPublicProtocol.RewardForSeasonErrorEvent.DefaultInstance);
                return true;
            }
            account.SeasonsToReward.Remove(season);
            account.Kamas += reward.Kamas;
            session.Peer.Send(Shop.Balance(account));
            session.Peer.Send(PlayerPublicProtocol.RewardsForSeasonEvent.CreateBuilder().SetSeasonId(season).SetLevel((uint)reward.Level)
                .SetReward(RewardPublicProtocol.Reward.CreateBuilder().SetKamas(reward.Kamas)).Build());
            return true;
        }

        /// <summary>A game of the fight ends: the rank, statistics and quests of each player's side move on.</summary>
        public override void Ready()
        {
            var fight = ((GameService)Service).Feature<Fight>();
            fight.GameEnded += (session, won, gameType, after) =>
                GameEnded(session, won, gameType, (God)fight.GameOf(session.Account).Sides.First(s => s.Account == session.Account).God, after);
        }

        /// <summary>
        /// A finished game of this session: the rank points won or lost, the god's statistics, the winning streak
        /// and the quests it moves on, each added as its event to what follows the game's end (PlayerSeasonalRankUpdateEvent,
        /// PlayerGodStatisticsUpdateEvent, WinningStreakUpdateEvent, UpdatePlayerQuestEvent).
        /// </summary>
        public void GameEnded(Session session, bool won, Common.GameType gameType, God god, ICollection<IMessageLite> after)
        {
            var account = session.Account;
            var previous = RankInfo(account);
            var xp = Math.Max(0, account.Xp + (won ? Settings.XpPerVictory : -Settings.XpPerDefeat));
            var gained = xp - account.Xp;
            account.Xp = xp;
            var newBest = Level(account) > Math.Max(account.BestLevel, previous.Level);
            account.BestLevel = Math.Max(account.BestLevel, Level(account));
            GodStatistics stats;
            if (!account.GodStats.TryGetValue((int)god, out stats))
                account.GodStats[(int)god] = stats = new GodStatistics();
            stats.GamesCount++;
            if (won)
                stats.Victories++;
            var streak = account.WinStreak;
            account.WinStreak = won ? streak + 1 : 0;

            after.Add(PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent.CreateBuilder()
                .SetPreviousRank(previous).SetNewRank(RankInfo(account)).SetNewBestRank(newBest)
                .SetModifications(PlayerPublicProtocol.XpModification.CreateBuilder().SetMatchResultXp(gained)
                    .SetDofusDestroyed(0).SetDofusDestroyedXp(0).SetFakeDofusDestroyed(0).SetFakeDofusDestroyedXp(0)
                    .SetOwnDofusDestroyed(0).SetOwnDofusDestroyedXp(0).SetNewRankBonusXp(0).SetRatio(1f).SetWinningStreak(account.WinStreak))
                .Build());
            after.Add(PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent.CreateBuilder().SetGodStat(GodStat((int)god, stats)).Build());
            after.Add(PlayerPublicProtocol.WinningStreakUpdateEvent.CreateBuilder().SetOldStreak(streak).SetNewStreak(account.WinStreak).Build());
            after.Add(((GameService)Service).Feature<Quests>().GameEnded(session, won, gameType));
        }

        public int Level(Account account)
        {
            return 1 + account.Xp / Settings.XpPerLevel;
        }

        /// <summary>The account's rank: its level's points range, and its place on the season's leaderboard when it is on it.</summary>
        private PlayerPublicProtocol.PlayerRankInfo RankInfo(Account account)
        {
            var level = Level(account);
            var rank = PlayerPublicProtocol.PlayerRankInfo.CreateBuilder().SetXp(account.Xp).SetLevel(level)
                .SetFloorXpForLevel((level - 1) * Settings.XpPerLevel).SetCeilXPForLevel(level * Settings.XpPerLevel).SetBestLevel(Math.Max(account.BestLevel, level));
            var place = ((GameService)Service).Feature<Leaderboard>().Board(LeaderboardTypes.Season).IndexOf(account);
            if (place >= 0)
                rank.SetRank(place);
            return rank.Build();
        }

        private static PlayerPublicProtocol.PlayerGodStatistics GodStat(int god, GodStatistics stats)
        {
            return PlayerPublicProtocol.PlayerGodStatistics.CreateBuilder().SetGod(god).SetVictories(stats.Victories).SetGamesCount(stats.GamesCount).Build();
        }
    }
}
