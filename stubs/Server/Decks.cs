// Stand-in server (not the game's server): the account's decks (sent in the login's account event, saved and removed
// while the server runs), the gods whose decks it has unlocked, its card backs and customisations.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    /// <summary>A deck the account has saved.</summary>
    public sealed class SavedDeck
    {
        public Guid Id { get; set; }
        public int God { get; set; }
        public string Name { get; set; }
        /// <summary>Trading card ids, one a copy.</summary>
        public List<uint> Cards { get; set; } = new List<uint>();
    }

    public sealed partial class Account
    {
        public List<SavedDeck> Decks { get; set; } = new List<SavedDeck>();
        public List<int> GodDecksUnlocked { get; set; } = new List<int>();
        /// <summary>Card backs owned, and the one selected (none: null).</summary>
        public List<uint> CardBacks { get; set; } = new List<uint>();
        public uint? SelectedCardBack { get; set; }
        /// <summary>Customisations owned; those among them not seen yet.</summary>
        public List<uint> Customisations { get; set; } = new List<uint>();
        public List<uint> NewCustomisations { get; set; } = new List<uint>();
    }

    public sealed class Decks : GameFeature
    {
        public override void FillAccount(Session session, PlayerPublicProtocol.PlayerAccountLoadedEvent.Builder account)
        {
            account.AddRangeDecks(session.Account.Decks.Select(Info)).AddRangeGodDecksUnlocked(session.Account.GodDecksUnlocked);
            if (session.Account.SelectedCardBack.HasValue)
                account.SetSelectedCardBack(session.Account.SelectedCardBack.Value);
        }

        /// <summary>A won UNLOCK_&lt;GOD&gt; game of the fight unlocks that god's decks.</summary>
        public override void Ready()
        {
            ((GameService)Service).Feature<Fight>().GameEnded += (session, won, type, after) =>
            {
                var gods = Enum.GetValues(typeof(com.pelnerix.omg.data.God)).Cast<com.pelnerix.omg.data.God>().Where(g => Unlocks(g, type));
                if (!won || !gods.Any() || session.Account.GodDecksUnlocked.Contains((int)gods.First()))
                    return;
                session.Account.GodDecksUnlocked.Add((int)gods.First());
                session.Peer.Send(PlayerPublicProtocol.PlayerGodDecksUnlockedEvent.CreateBuilder().AddRangeUnlocked(session.Account.GodDecksUnlocked).Build());
            };
        }

        /// <summary>Whether the game type is the god's unlock game (the client's own mapping; a god without one has none).</summary>
        private static bool Unlocks(com.pelnerix.omg.data.God god, Pelnerix.OMG.Games.Common.GameType type)
        {
            try
            {
                return Assets.Code.Game.Main.GameTypeExtensions.UnlockGameType(god) == type;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        public override void AccountLoaded(Session session)
        {
            var account = session.Account;
            session.Peer.Send(PlayerPublicProtocol.CustomisationCollectionEvent.CreateBuilder()
                .AddRangeSeen(account.Customisations.Except(account.NewCustomisations))
                .AddRangeNew(account.NewCustomisations.Intersect(account.Customisations)).Build());
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            if (message is PlayerPublicProtocol.SaveDeckCmd)
            {
                var command = (PlayerPublicProtocol.SaveDeckCmd)message;
                var deck = new SavedDeck { Id = command.DeckId.ToGuid(), God = command.GodId, Name = command.Name, Cards = command.CardsList.ToList() };
                var index = account.Decks.FindIndex(d => d.Id == deck.Id);
                var success = IsSaved(deck, index == -1 ? account.Decks.Count + 1 : account.Decks.Count);
                if (success && index == -1)
                    account.Decks.Add(deck);
                else if (success)
                    account.Decks[index] = deck;
                session.Peer.Send(PlayerPublicProtocol.SaveDeckEvent.CreateBuilder().SetSuccess(success).SetDeck(Info(deck)).Build());
            }
            else if (message is PlayerPublicProtocol.RemoveDeckCmd)
            {
                var id = ((PlayerPublicProtocol.RemoveDeckCmd)message).Uuid;
                var removed = account.Decks.RemoveAll(d => d.Id == id.ToGuid()) > 0;
                session.Peer.Send(PlayerPublicProtocol.RemoveDeckEvent.CreateBuilder().SetSuccess(removed).SetDeckId(id).Build());
            }
            else if (message is PlayerPublicProtocol.SelectCardBackCmd)
            {
                // a card back the account has; refused: the one selected before
                var cardBack = ((PlayerPublicProtocol.SelectCardBackCmd)message).SelectedCardBack;
                if (account.CardBacks.Contains(cardBack))
                    account.SelectedCardBack = cardBack;
                var selected = PlayerPublicProtocol.SelectCardBackEvent.CreateBuilder();
                if (account.SelectedCardBack.HasValue)
                    selected.SetSelectedCardBack(account.SelectedCardBack.Value);
                session.Peer.Send(selected.Build());
            }
            else
                return false;
            return true;
        }

        /// <summary>A deck is kept when its cards are shipped cards, their number is the deck size of the shipped deck
        /// configuration and the account then has no more decks than it allows.</summary>
        private bool IsSaved(SavedDeck deck, int decks)
        {
            var cards = ShippedCards.Of(Settings);
            return deck.Cards.All(id => cards.Card(id) != null) && deck.Cards.Count == cards.Deck.MaxCardPerDeck && decks <= cards.Deck.MaxDeck;
        }

        private static PlayerPublicProtocol.DeckInfo Info(SavedDeck deck)
        {
            var copies = deck.Cards.GroupBy(id => id).ToLookup(g => g.Count(), g => g.Key);
            return PlayerPublicProtocol.DeckInfo.CreateBuilder().SetUuid(deck.Id.ToUuid()).SetGodId(deck.God).SetName(deck.Name ?? string.Empty)
                .AddRangeCardsWithQty1(copies[1]).AddRangeCardsWithQty2(copies[2]).AddRangeCardsWithQty3(copies[3]).Build();
        }
    }
}
