// Stand-in server (not the game's server): the account's card collection and fragments, sent at login and when the
// client asks; crafting (BuyCardCmd), recycling (SellCardCmd, AutoRecycleCmd) at the prices of the shipped deck
// configuration, cards marked as seen, and experience bought for the account's evolutive cards.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.EvolutiveCards;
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
        /// <summary>Evolutive card id -> its experience, for the evolutive cards the account has.</summary>
        public Dictionary<uint, int> EvolutiveCards { get; set; } = new Dictionary<uint, int>();
    }

    public sealed class Collection : GameFeature
    {
        public override void AccountLoaded(Session session)
        {
            session.Peer.Send(Cards(session.Account.Cards, session.Account.NewCards, false));
            session.Peer.Send(EvolutiveCards(session.Account.EvolutiveCards, true));
            // the client takes its fragments from this event, not from the account event
            session.Peer.Send(PlayerPublicProtocol.PlayerFragmentEvent.CreateBuilder().SetFragments(session.Account.Fragments).SetFromReward(false).Build());
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            var cards = ShippedCards.Of(Settings);
            if (message is PlayerPublicProtocol.ListCollectionCardsCmd)
                session.Peer.Send(Cards(account.Cards, account.NewCards, false));
            else if (message is PlayerPublicProtocol.BuyCardCmd)
            {
                var id = ((PlayerPublicProtocol.BuyCardCmd)message).TradingCardId;
                var card = cards.Card(id);
                var price = card == null ? 0 : cards.BuyingPrice(card);
                // refused (an unknown card, one not crafted, not enough fragments): the unchanged state
                if (price > 0 && account.Fragments >= price)
                {
                    account.Fragments -= price;
                    account.Cards[id] = Count(account, id) + 1;
                }
                Changed(session, new[] { id });
            }
            else if (message is PlayerPublicProtocol.SellCardCmd)
            {
                var id = ((PlayerPublicProtocol.SellCardCmd)message).TradingCardId;
                var card = cards.Card(id);
                if (card != null && Count(account, id) > 0)
                {
                    account.Fragments += cards.SellingPrice(card);
                    SetCount(account, id, Count(account, id) - 1);
                }
                Changed(session, new[] { id });
            }
            else if (message is PlayerPublicProtocol.AutoRecycleCmd)
            {
                // every copy beyond what a deck may hold
                var recycled = new List<uint>();
                foreach (var owned in account.Cards.ToList())
                {
                    var card = cards.Card(owned.Key);
                    if (card == null || owned.Value <= cards.MaxPerDeck(card))
                        continue;
                    account.Fragments += (owned.Value - cards.MaxPerDeck(card)) * cards.SellingPrice(card);
                    account.Cards[owned.Key] = cards.MaxPerDeck(card);
                    recycled.Add(owned.Key);
                }
                Changed(session, recycled);
            }
            else if (message is PlayerPublicProtocol.MarkCardsAsSeenCmd)
                account.NewCards.ExceptWith(((PlayerPublicProtocol.MarkCardsAsSeenCmd)message).CardsList);
            else if (message is PlayerPublicProtocol.EvolutiveCardBuyXpCmd)
                BuyXp(session, ((PlayerPublicProtocol.EvolutiveCardBuyXpCmd)message).EvolutiveCardId);
            else
                return false;
            return true;
        }

        /// <summary>Experience bought at the client's price in kamas (EvolutiveCardsHelper) for an evolutive card of the
        /// account below the last level; otherwise refused: its unchanged experience, if the account has it.</summary>
        private static void BuyXp(Session session, uint id)
        {
            var account = session.Account;
            int xp;
            var known = account.EvolutiveCards.TryGetValue(id, out xp);
            var cost = EvolutiveCardsHelper.GetXpGainKamaCostAtLevel(EvolutiveCardsHelper.GetLevelAtXp(xp));
            if (known && cost != -1 && account.Kamas >= cost)
            {
                account.Kamas -= cost;
                account.EvolutiveCards[id] = Math.Min(xp + EvolutiveCardsHelper.XP_GAIN, EvolutiveCardsHelper.XP_AT_MAX_LEVEL);
                session.Peer.Send(PlayerPublicProtocol.PlayerKamasEvent.CreateBuilder().SetKamas(account.Kamas).SetFromReward(false).Build());
            }
            session.Peer.Send(EvolutiveCards(account.EvolutiveCards.Where(c => c.Key == id), false));
        }

        private static int Count(Account account, uint id)
        {
            int count;
            return account.Cards.TryGetValue(id, out count) ? count : 0;
        }

        private static void SetCount(Account account, uint id, int count)
        {
            if (count > 0)
                account.Cards[id] = count;
            else
                account.Cards.Remove(id);
        }

        /// <summary>The counts of these cards (as the account has them now) and the fragments.</summary>
        private static void Changed(Session session, IEnumerable<uint> ids)
        {
            var account = session.Account;
            session.Peer.Send(Cards(ids.Distinct().ToDictionary(id => id, id => Count(account, id)), account.NewCards, true));
            session.Peer.Send(PlayerPublicProtocol.PlayerFragmentEvent.CreateBuilder().SetFragments(account.Fragments).SetFromReward(false).Build());
        }

        /// <summary>The event listing these cards by the copies owned (all of them, or the changed ones when incremental).</summary>
        public static PlayerPublicProtocol.ListCollectionCardsEvent Cards(IDictionary<uint, int> cards, IEnumerable<uint> newCards, bool incremental)
        {
            var ids = new Dictionary<int, List<uint>>();
            var after = new List<uint>();
            foreach (var card in cards.OrderBy(c => c.Key))
            {
                // more than three copies, or none left (an incremental event's): as id and count
                if (card.Value > 3 || card.Value <= 0)
                    after.AddRange(new[] { card.Key, (uint)Math.Max(card.Value, 0) });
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
                .AddRangeCardsWithQtyAfter(after).AddRangeNewCards(newCards.Where(id => cards.ContainsKey(id) && cards[id] > 0)).Build();
        }

        private static PlayerPublicProtocol.EvolutiveCardsXpEvent EvolutiveCards(IEnumerable<KeyValuePair<uint, int>> cards, bool initial)
        {
            return PlayerPublicProtocol.EvolutiveCardsXpEvent.CreateBuilder().SetInitial(initial)
                .AddRangeCardXp(cards.Select(c => PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.CreateBuilder()
                    .SetEvolutiveCardId(c.Key).SetXp((uint)c.Value).Build())).Build();
        }
    }
}
