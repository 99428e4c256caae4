// Stand-in server (not the game's server): the game version's card changes an account is told of at login (the
// version, the time left to recycle its changed cards, the last version the player has seen, the copies already
// recycled), and the player's MarkVersionAsSeen.
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed class AccountVersion
    {
        public uint Current { get; set; }
        /// <summary>Seconds left to recycle the version's changed cards.</summary>
        public ulong RemainingSeconds { get; set; }
        /// <summary>The last version the player has seen; none before the first.</summary>
        public uint? LastSeen { get; set; }
        /// <summary>Trading card id -> copies already recycled.</summary>
        public Dictionary<uint, int> Recycled { get; set; } = new Dictionary<uint, int>();
    }

    public sealed partial class Account
    {
        public AccountVersion Version { get; set; }
    }

    public sealed class Versions : GameFeature
    {
        public override void AccountLoaded(Session session)
        {
            var version = session.Account.Version;
            if (version == null)
                return;
            var message = PlayerPublicProtocol.VersionModificationEvent.CreateBuilder().SetIncremental(false)
                .SetCurrentVersionId(version.Current).SetRemainingTime(version.RemainingSeconds * 1000)
                .AddRangeCardsWithQty1(version.Recycled.Where(c => c.Value == 1).Select(c => c.Key))
                .AddRangeCardsWithQty2(version.Recycled.Where(c => c.Value == 2).Select(c => c.Key))
                .AddRangeCardsWithQty3(version.Recycled.Where(c => c.Value >= 3).Select(c => c.Key));
            if (version.LastSeen.HasValue)
                message.SetLastSeenVersionId(version.LastSeen.Value);
            session.Peer.Send(message.Build());
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            if (!(message is PlayerPublicProtocol.MarkVersionAsSeen))
                return false;
            if (session.Account.Version != null)
                session.Account.Version.LastSeen = session.Account.Version.Current;
            return true;
        }
    }
}
