// Stand-in server (not the game's server): the account's card collection, sent at login and when the client asks.
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed partial class Account
    {
        /// <summary>Trading card id -> copies owned.</summary>
        public Dictionary<uint, int> Cards { get; set; } = new Dictionary<uint, int>();
        /// <summary>Cards the client has not marked as seen yet.</summary>
        public HashSet<uint> NewCards { get; set; } = new HashSet<uint>();
    }

    public sealed class Collection : GameFeature
    {
        public override void AccountLoaded(Session session)
        {
            session.Peer.Send(Cards(session.Account.Cards, session.Account.NewCards, false));
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            if (!(message is PlayerPublicProtocol.ListCollectionCardsCmd))
                return false;
            AccountLoaded(session);
            return true;
        }

        /// <summary>The event listing these cards by the copies owned (all of them, or the changed ones when incremental).</summary>
        public static PlayerPublicProtocol.ListCollectionCardsEvent Cards(IDictionary<uint, int> cards, IEnumerable<uint> newCards, bool incremental)
        {
            var ids = new Dictionary<int, List<uint>>();
            var after = new List<uint>();
            foreach (var card in cards.OrderBy(c => c.Key))
            {
                if (card.Value > 3)
                    after.AddRange(new[] { card.Key, (uint)card.Value });
                else
                {
                    List<uint> list;
                    if (!ids.TryGetValue(card.Value, out list))
                        ids[card.Value] = list = new List<uint>();
                    list.Add(card.Key);
                }
            }
            List<uint> none = new List<uint>(), one, two, three;
            return PlayerPublicProtocol.ListCollectionCardsEvent.CreateBuilder().SetIncremental(incremental)
                .AddRangeCardsWithQty1(ids.TryGetValue(1, out one) ? one : none)
                .AddRangeCardsWithQty2(ids.TryGetValue(2, out two) ? two : none)
                .AddRangeCardsWithQty3(ids.TryGetValue(3, out three) ? three : none)
                .AddRangeCardsWithQtyAfter(after).AddRangeNewCards(newCards.Where(cards.ContainsKey)).Build();
        }
    }
}
