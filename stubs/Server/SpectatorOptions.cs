// Stand-in server (not the game's server): the player's spectator option as the options screen sends it - whether the
// watchers of the account's games see everything is kept (ShowAllToWatcherCmd; Spectators sends them away on
// KickAllWatcherCmd).
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;

namespace StandInServer
{
    public sealed partial class Account
    {
        /// <summary>Whether watchers of the account's games see its cards; false while the option hides them.</summary>
        public bool ShowAllToWatchers { get; set; } = true;
    }

    public sealed class SpectatorOptions : GameFeature
    {
        public override bool Handle(Session session, IMessageLite message)
        {
            var showAll = message as GamesSpectatorPublicProtocol.ShowAllToWatcherCmd;
            if (showAll == null)
                return false;
            session.Account.ShowAllToWatchers = showAll.ShowAll;
            return true;
        }
    }
}
