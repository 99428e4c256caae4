// Stand-in server (not the game's server): the in-game currency shop - the boosters sold for kamas (listed at login
// with the account's balance and its purchases), their purchase, and the opening of a booster into cards of its extension's shipped
// trading cards (data/bin in the bundles folder), added to the account's collection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using Newtonsoft.Json.Linq;
using Pelnerix.OMG.Games;

namespace StandInServer
{
    public sealed partial class Account
    {
        /// <summary>Booster id -> boosters owned, not opened yet.</summary>
        public Dictionary<uint, int> Boosters { get; set; } = new Dictionary<uint, int>();
        /// <summary>Shop entry id -> quantity bought.</summary>
        public Dictionary<uint, int> Purchases { get; set; } = new Dictionary<uint, int>();
    }

    public sealed partial class Settings
    {
        /// <summary>The boosters the shop sells.</summary>
        public List<BoosterSale> Shop { get; set; } = new List<BoosterSale>();
    }

    public sealed class BoosterSale
    {
        /// <summary>Shipped booster id; the shop entry has the same id.</summary>
        public uint Booster { get; set; }
        /// <summary>Shipped extension whose shop category lists the booster and whose trading cards it holds.</summary>
        public uint Extension { get; set; }
        /// <summary>Kamas for one booster.</summary>
        public uint Price { get; set; }
        /// <summary>Cards drawn when it is opened.</summary>
        public int Cards { get; set; }
    }

    public sealed class Shop : GameFeature
    {
        private readonly Random m_random = new Random();

        public override void AccountLoaded(Session session)
        {
            var list = ShopPublicProtocol.ItemListEvent.CreateBuilder();
            foreach (var category in Settings.Shop.GroupBy(s => (uint)BinData("extension", s.Extension)["ShopCategory"]))
            {
                var items = ShopPublicProtocol.ItemListEvent.Types.Category.CreateBuilder().SetId(category.Key);
                foreach (var sale in category)
                    items.AddItems(ShopPublicProtocol.ItemListEvent.Types.ShopItem.CreateBuilder().SetItem(
                        ShopPublicProtocol.ItemListEvent.Types.Item.CreateBuilder().SetId(sale.Booster).SetPrice(sale.Price)
                            .SetCurrency(ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA).SetQuantity(1).SetPurchaseLimit(0)
                            .AddBoosters(ShopPublicProtocol.ItemListEvent.Types.BoosterItem.CreateBuilder()
                                .SetBoosterType(sale.Booster).SetBoosterCount(1))));
                list.AddItems(items);
            }
            // the client takes the whole list from one event: the web shop's articles are in it
            list.AddItems(WebShop.Category(Settings));
            list.AddRangeItems(Decks.ShopCategories(Settings));
            session.Peer.Send(list.Build());
            session.Peer.Send(Balance(session.Account));
            session.Peer.Send(Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesEvent.CreateBuilder().AddRangePurchases(session.Account.Purchases
                .Select(p => Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.CreateBuilder().SetShopEntryId(p.Key).SetQuantity(p.Value).Build())).Build());
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            var buy = message as ShopPublicProtocol.BuyItemCmd;
            if (buy != null)
            {
                var sale = Settings.Shop.FirstOrDefault(s => s.Booster == buy.ItemId);
                var result = ShopPublicProtocol.BuyItemResultEvent.CreateBuilder();
                if (sale == null)
                    result.SetSuccess(false).SetError(ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.UNKNOWN_ITEM);
                else if ((long)sale.Price * buy.Quantity > account.Kamas)
                    result.SetSuccess(false).SetError(ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_KAMAS);
                else
                {
                    account.Kamas -= (int)(sale.Price * buy.Quantity);
                    AddBoosters(account, sale.Booster, (int)buy.Quantity);
                    Bought(account, buy.ItemId, (int)buy.Quantity);
                    result.SetSuccess(true);
                }
                session.Peer.Send(result.Build());
                if (result.Success)
                    session.Peer.Send(Balance(account));
                return true;
            }
            var open = message as ShopPublicProtocol.OpenBoosterCmd;
            if (open != null)
            {
                int owned;
                var sale = Settings.Shop.FirstOrDefault(s => s.Booster == open.BoosterType);
                if (sale == null || !account.Boosters.TryGetValue(open.BoosterType, out owned) || owned <= 0)
                    return true; // nothing to open: no content
                account.Boosters[open.BoosterType] = owned - 1;
                var pool = BinData("tradingCards").Where(c => (uint)c["ExtensionId"] == sale.Extension).Select(c => (uint)c["Id"]).ToList();
                var drawn = Enumerable.Range(0, sale.Cards).Select(i => pool[m_random.Next(pool.Count)]).ToList();
                foreach (var card in drawn)
                {
                    int copies;
                    account.Cards.TryGetValue(card, out copies);
                    account.Cards[card] = copies + 1;
                    account.NewCards.Add(card);
                }
                // the content first: the client counts its cards into the collection, then takes the server's counts
                session.Peer.Send(ShopPublicProtocol.BoosterContentEvent.CreateBuilder().SetBoosterType(open.BoosterType)
                    .AddRangeTradingCards(drawn).Build());
                session.Peer.Send(Collection.Cards(drawn.Distinct().ToDictionary(c => c, c => account.Cards[c]), drawn, true));
                return true;
            }
            return false;
        }

        internal static void Bought(Account account, uint entry, int quantity)
        {
            int bought;
            account.Purchases.TryGetValue(entry, out bought);
            account.Purchases[entry] = bought + quantity;
        }

        internal static void AddBoosters(Account account, uint booster, int count)
        {
            int owned;
            account.Boosters.TryGetValue(booster, out owned);
            account.Boosters[booster] = owned + count;
        }

        /// <summary>The account's kamas, fragments and boosters, as the client shows them.</summary>
        internal static ShopPublicProtocol.BalanceEvent Balance(Account account)
        {
            return ShopPublicProtocol.BalanceEvent.CreateBuilder().SetKama((uint)account.Kamas).SetFragment((uint)account.Fragments)
                .AddRangeBooster(account.Boosters.OrderBy(b => b.Key).Select(b => ShopPublicProtocol.BalanceEvent.Types.Booster
                    .CreateBuilder().SetId(b.Key).SetQuantity((uint)b.Value).Build())).Build();
        }

        /// <summary>The shipped game data of a kind (bindata/&lt;kind&gt;/*.json of the bundles' data/bin).</summary>
        private IEnumerable<JObject> BinData(string kind)
        {
            return Directory.GetDirectories(Settings.BundlesFolder)
                .Select(platform => Path.Combine(platform, "data", "bin", "Assets", "Data", "bindata", kind))
                .Where(Directory.Exists).Take(1)
                .SelectMany(folder => Directory.GetFiles(folder, "*.json")).Select(f => JObject.Parse(File.ReadAllText(f)));
        }

        private JObject BinData(string kind, uint id)
        {
            return BinData(kind).First(o => (uint)o["Id"] == id);
        }
    }
}
