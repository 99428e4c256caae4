// Stand-in server (not the game's server): the player's spectator option as the options screen sends it - watchers of
// the account's games are sent away (KickAllWatcherCmd; this stand-in keeps no watchers, so none are) and whether they
// see everything is kept (ShowAllToWatcherCmd).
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
            if (message is GamesSpectatorPublicProtocol.KickAllWatcherCmd)
                return true;
            var showAll = message as GamesSpectatorPublicProtocol.ShowAllToWatcherCmd;
            if (showAll == null)
                return false;
            session.Account.ShowAllToWatchers = showAll.ShowAll;
            return true;
        }
    }
}
