// Stand-in server (not the game's server): the leaderboards - the season's and the lifetime's - ranked from
// the accounts of the settings, with the asking player's own entry.
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Leaderboard;

namespace StandInServer
{
    public sealed partial class Settings
    {
        public int SeasonNumber { get; set; } = 1;
        /// <summary>The season level an account needs to be on the season's leaderboard.</summary>
        public int LeaderboardMinimumLevel { get; set; } = 2;
        /// <summary>The games played an account needs to be on the lifetime leaderboard.</summary>
        public int LeaderboardMinimumGames { get; set; } = 5;
    }

    public sealed class Leaderboard : GameFeature
    {
        public override bool Handle(Session session, IMessageLite message)
        {
            if (message is LeaderboardPublicProtocol.LeaderboardInfoCmd)
            {
                session.Peer.Send(LeaderboardPublicProtocol.LeaderboardInfoEvent.CreateBuilder().SetSeasonNumber(Settings.SeasonNumber)
                    .SetMinimumLevelInSeasonal(Settings.LeaderboardMinimumLevel).SetMinimumMatchesInLifetime(Settings.LeaderboardMinimumGames).Build());
                return true;
            }
            if (!(message is LeaderboardPublicProtocol.GetLeaderboardEntriesCmd))
                return false;
            var type = ((LeaderboardPublicProtocol.GetLeaderboardEntriesCmd)message).LeaderboardType;
            var board = Board((LeaderboardTypes)type);
            session.Peer.Send(LeaderboardPublicProtocol.LeaderboardEntriesEvent.CreateBuilder().SetLeaderboardType(type)
                .AddRangeEntries(board.Select(Entry)).Build());
            var personal = LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent.CreateBuilder().SetLeaderboardType(type);
            if (board.Contains(session.Account))
                personal.SetEntry(Entry(session.Account, board.IndexOf(session.Account)));
            session.Peer.Send(personal.Build());
            return true;
        }

        /// <summary>The accounts on that leaderboard in rank order: the season's by rank points, the lifetime's by
        /// victories (the previous season's is not kept).</summary>
        public List<Account> Board(LeaderboardTypes type)
        {
            var rank = ((GameService)Service).Feature<Rank>();
            if (type == LeaderboardTypes.Season)
                return Settings.Accounts.Where(a => rank.Level(a) >= Settings.LeaderboardMinimumLevel).OrderByDescending(a => a.Xp).ToList();
            if (type == LeaderboardTypes.Lifetime)
                return Settings.Accounts.Where(a => a.GamesCount >= Settings.LeaderboardMinimumGames).OrderByDescending(a => a.Victories).ToList();
            return new List<Account>();
        }

        private LeaderboardPublicProtocol.LeaderboardEntryData Entry(Account account, int place)
        {
            return LeaderboardPublicProtocol.LeaderboardEntryData.CreateBuilder().SetRank(place).SetNickname(account.NickName)
                .SetVictory(account.Victories).SetDefeats(account.GamesCount - account.Victories)
                .SetLevel(((GameService)Service).Feature<Rank>().Level(account)).SetXp(account.Xp).Build();
        }
    }
}
