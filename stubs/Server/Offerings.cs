// Stand-in server (not the game's server): the account's offerings - owned ones (revealed or not yet) and the sheets
// done or rewarded, sent at login; revealing an offering and claiming a done sheet's reward.
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed partial class Account
    {
        public List<uint> RevealedOfferings { get; set; } = new List<uint>();
        /// <summary>Owned offerings the player has not seen yet.</summary>
        public List<uint> NewOfferings { get; set; } = new List<uint>();
        public List<uint> DoneOfferingSheets { get; set; } = new List<uint>();
        public List<uint> RewardedOfferingSheets { get; set; } = new List<uint>();
    }

    public sealed class Offerings : GameFeature
    {
        public override void AccountLoaded(Session session)
        {
            var account = session.Account;
            session.Peer.Send(PlayerPublicProtocol.OfferingsOwnedEvent.CreateBuilder()
                .AddRangeRevealed(account.RevealedOfferings).AddRangeUnrevealed(account.NewOfferings).Build());
            session.Peer.Send(Sheets(account));
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            var reveal = message as PlayerPublicProtocol.RevealOfferingCmd;
            if (reveal != null)
            {
                // the client shows it revealed already: kept, nothing to answer
                if (account.NewOfferings.Remove(reveal.OfferingId))
                    account.RevealedOfferings.Add(reveal.OfferingId);
                return true;
            }
            var reward = message as PlayerPublicProtocol.RewardOfferingsSheetCmd;
            if (reward != null)
            {
                if (account.DoneOfferingSheets.Remove(reward.SheetId))
                    account.RewardedOfferingSheets.Add(reward.SheetId);
                session.Peer.Send(Sheets(account));
                return true;
            }
            return false;
        }

        private static PlayerPublicProtocol.OfferingsSheetsEvent Sheets(Account account)
        {
            return PlayerPublicProtocol.OfferingsSheetsEvent.CreateBuilder().AddRangeDoneIds(account.DoneOfferingSheets)
                .AddRangeRewardedIds(account.RewardedOfferingSheets).Build();
        }
    }
}
