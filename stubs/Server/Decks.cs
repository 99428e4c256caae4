// Stand-in server (not the game's server): the account's decks (sent in the login's account event, saved and removed
// while the server runs), the gods whose decks it has unlocked, its card backs and customisations (those selected: the
// settings' Customs until the client saves its own preferences; in a game, those its creation command sent), and the
// customisations the shop sells for kamas.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Player;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;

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
        /// <summary>The customisation slots sent with the account's last game creation (shown to both sides in its game).</summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList<SelectedCustomisationSlot> GameCustoms { get; set; } = new List<SelectedCustomisationSlot>();
    }

    public sealed partial class Settings
    {
        /// <summary>The customisation selected in each slot (slot type -> id) for every god of an account whose client
        /// has saved none.</summary>
        public Dictionary<int, uint> Customs { get; set; } = new Dictionary<int, uint>();
        /// <summary>The customisations the shop sells.</summary>
        public List<CustomisationSale> CustomisationSales { get; set; } = new List<CustomisationSale>();
    }

    public sealed class CustomisationSale
    {
        /// <summary>The shop entry's id.</summary>
        public uint Id { get; set; }
        /// <summary>The shop category listing it (the client's customisations tab: 695).</summary>
        public uint Category { get; set; }
        public uint Customisation { get; set; }
        /// <summary>Kamas.</summary>
        public uint Price { get; set; }
    }

    public sealed class Decks : GameFeature
    {
        public override void FillAccount(Session session, PlayerPublicProtocol.PlayerAccountLoadedEvent.Builder account)
        {
            account.AddRangeDecks(session.Account.Decks.Select(Info)).AddRangeGodDecksUnlocked(session.Account.GodDecksUnlocked);
            if (session.Account.SelectedCardBack.HasValue)
                account.SetSelectedCardBack(session.Account.SelectedCardBack.Value);
            if (session.Account.ClientPrefs == null && Settings.Customs.Count > 0)
            {
                var prefs = PlayerPublicProtocol.ClientPreferences.CreateBuilder();
                foreach (God god in Enum.GetValues(typeof(God)))
                    if (god != God.None)
                        prefs.AddCustomsByGod(PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod.CreateBuilder().SetGod((int)god)
                            .AddRangeCustoms(Settings.Customs.Select(c => PlayerPublicProtocol.ClientPreferences.Types.Custom.CreateBuilder()
                                .SetCustomSlotType(c.Key).SetCustomId(c.Value).Build())));
                account.SetClientPrefs(session.Account.ClientPrefs = prefs.Build());
            }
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
            else if (message is CreateGameCmd)
            {
                // remembered for the game it creates (the feature of its type answers it)
                account.GameCustoms = ((CreateGameCmd)message).CustomList;
                return false;
            }
            else if (message is ShopPublicProtocol.BuyItemCmd && Settings.CustomisationSales.Any(c => c.Id == ((ShopPublicProtocol.BuyItemCmd)message).ItemId))
                Buy(session, Settings.CustomisationSales.First(c => c.Id == ((ShopPublicProtocol.BuyItemCmd)message).ItemId));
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

        /// <summary>A customisation bought for its kamas (refused without enough): unlocked for the account.</summary>
        private static void Buy(Session session, CustomisationSale sale)
        {
            var account = session.Account;
            var result = ShopPublicProtocol.BuyItemResultEvent.CreateBuilder().SetSuccess(account.Kamas >= sale.Price);
            if (!result.Success)
                result.SetError(ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_KAMAS);
            else
            {
                account.Kamas -= (int)sale.Price;
                Shop.Bought(account, sale.Id, 1);
                if (!account.Customisations.Contains(sale.Customisation))
                    account.Customisations.Add(sale.Customisation);
                session.Peer.Send(PlayerPublicProtocol.CustomisationUnlockedEvent.CreateBuilder().SetCustomisationId(sale.Customisation).Build());
            }
            session.Peer.Send(result.Build());
            if (result.Success)
                session.Peer.Send(Shop.Balance(account));
        }

        /// <summary>The shop's categories of the customisations sold (in the client's one shop list).</summary>
        internal static IEnumerable<ShopPublicProtocol.ItemListEvent.Types.Category> ShopCategories(Settings settings)
        {
            return settings.CustomisationSales.GroupBy(c => c.Category).Select(category => ShopPublicProtocol.ItemListEvent.Types.Category
                .CreateBuilder().SetId(category.Key).AddRangeItems(category.Select(c => ShopPublicProtocol.ItemListEvent.Types.ShopItem.CreateBuilder()
                    .SetItem(ShopPublicProtocol.ItemListEvent.Types.Item.CreateBuilder().SetId(c.Id).SetPrice(c.Price)
                        .SetCurrency(ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA).SetQuantity(1).SetPurchaseLimit(0)
                        .AddCustomisationIds(c.Customisation)).Build())).Build());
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
