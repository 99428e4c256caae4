// Stand-in for the maker's web shop (its billing service, not rebuilt) and for the game server's part in it: after
// login the game connection hands the account a shop API key (ShopApiKeyEvent) and the special offer's time left
// (ShopSpecialOffer), and lists the web-shop articles' keys in the real-money shop category (ItemListEvent). The HTTP
// side answers the client's web-shop calls made with a key it handed out: the article list of its settings, the
// account's saved cards, and a buy that opens a pending order. Nothing is ever paid or granted: a buy with a saved card
// is answered unpaid by the billing, no store receipt or partner payment is verified as paid, and no gift code exists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Google.ProtocolBuffers;
using Newtonsoft.Json.Linq;
using Pelnerix.OMG.Games;

namespace StandInServer
{
    public sealed partial class Settings
    {
        public WebShopSettings WebShop { get; set; } = new WebShopSettings();
    }

    public sealed class WebShopSettings
    {
        /// <summary>Shop category whose entries are the articles (the shop screen's real-money tab).</summary>
        public uint Category { get; set; }
        /// <summary>The articles, as the web shop lists them (id, key, name, price, currency...).</summary>
        public List<JObject> Articles { get; set; } = new List<JObject>();
        /// <summary>Seconds left on the special offer (the starter pack) at login.</summary>
        public long SpecialOfferSeconds { get; set; }
        /// <summary>Saved cards for one-click purchases, by account login (as the web shop lists them: id, pan, expiry...).</summary>
        public Dictionary<string, List<JObject>> SavedCards { get; set; } = new Dictionary<string, List<JObject>>();
    }

    public sealed class WebShop : GameFeature
    {
        private const string ROOT = "/haapi/json/Pelnerix/v2/";

        /// <summary>The keys handed out to logged-in sessions, with their account's login; the HTTP side runs on its own thread.</summary>
        private static readonly Dictionary<string, string> s_keys = new Dictionary<string, string>();
        /// <summary>Order id -> its status (PENDING until refused or canceled).</summary>
        private static readonly Dictionary<long, string> s_orders = new Dictionary<long, string>();
        private readonly Dictionary<Session, string> m_sessionKeys = new Dictionary<Session, string>();

        public override void AccountLoaded(Session session)
        {
            var key = Guid.NewGuid().ToString("N");
            lock (s_keys)
                s_keys[key] = session.Account.Login;
            m_sessionKeys[session] = key;
            session.Peer.Send(ShopPublicProtocol.ShopApiKeyEvent.CreateBuilder().SetApikey(key).Build());
            session.Peer.Send(ShopPublicProtocol.ShopSpecialOffer.CreateBuilder().SetRemainingTime(Settings.WebShop.SpecialOfferSeconds).Build());
        }

        public override void Closed(Session session)
        {
            string key;
            if (!m_sessionKeys.TryGetValue(session, out key))
                return;
            m_sessionKeys.Remove(session);
            lock (s_keys)
                s_keys.Remove(key);
        }

        /// <summary>The real-money shop category: an entry for each article, by its key.</summary>
        internal static ShopPublicProtocol.ItemListEvent.Types.Category Category(Settings settings)
        {
            var category = ShopPublicProtocol.ItemListEvent.Types.Category.CreateBuilder().SetId(settings.WebShop.Category);
            foreach (var article in settings.WebShop.Articles)
                category.AddItems(ShopPublicProtocol.ItemListEvent.Types.ShopItem.CreateBuilder().SetBackOfficeItemKey((string)article["key"]));
            return category.Build();
        }

        /// <summary>A web-shop or gift-code call (under the Haapi address).</summary>
        internal static bool Serves(string path)
        {
            return path.StartsWith(ROOT + "Shop/", StringComparison.Ordinal) || path.StartsWith(ROOT + "Kard/", StringComparison.Ordinal);
        }

        internal static void Answer(HttpListenerContext context, Settings settings)
        {
            var path = context.Request.Url.AbsolutePath.Substring(ROOT.Length);
            var form = Form(context.Request);
            string login = null;
            lock (s_keys)
                if (context.Request.Headers["APIKEY"] != null)
                    s_keys.TryGetValue(context.Request.Headers["APIKEY"], out login);
            if (login == null)
            {
                Write(context, 403, new JObject { { "status", 403 }, { "message", "HAAPI_ERROR_500" } });
                return;
            }
            switch (path)
            {
                case "Shop/Articles/List":
                    var articles = new JArray(settings.WebShop.Articles.Select(Listed));
                    Write(context, 200, new JObject { { "articles", articles }, { "total", articles.Count } });
                    break;
                case "Shop/OneClick/Tokens":
                    Write(context, 200, new JArray(settings.WebShop.SavedCards.GetValueOrDefault(login) ?? new List<JObject>()));
                    break;
                case "Shop/Buy":
                    Buy(context, settings, form, login);
                    break;
                case "Shop/Order/ValidateReceipt":
                    // the stand-in knows no store: a receipt is never verified as paid
                    Write(context, 400, new JObject { { "reason", "PAIDFAILED" }, { "order_id", form.GetValueOrDefault("order_id") } });
                    break;
                case "Shop/Order/FinalizePartner":
                    FinalizePartner(context, form);
                    break;
                case "Kard/ConsumeByCode":
                    // no gift code exists here
                    Write(context, 604, new JObject { { "status", 604 }, { "message", "Unknow Code" } });
                    break;
                default:
                    Write(context, 404, new JObject { { "status", 404 }, { "message", "HAAPI_ERROR_500" } });
                    break;
            }
        }

        /// <summary>A new order for a priced article, pending until paid (which never happens here); paid with a saved card
        /// of the account's, the billing answers unpaid and the order is canceled.</summary>
        private static void Buy(HttpListenerContext context, Settings settings, Dictionary<string, string> form, string login)
        {
            var token = form.GetValueOrDefault("oneclick_token");
            var cards = settings.WebShop.SavedCards.GetValueOrDefault(login);
            var article = settings.WebShop.Articles.FirstOrDefault(a => (string)a["id"] == form.GetValueOrDefault("article_id"));
            if (article == null)
                Write(context, 404, new JObject { { "status", 404 }, { "message", "HAAPI_ERROR_500" } });
            else if (article["price"] == null || article["price"].Type == JTokenType.Null)
                Write(context, 400, new JObject { { "reason", "NOPRICE" } });
            else if (token != null && (cards == null || !cards.Any(c => (string)c["id"] == token)))
                Write(context, 400, new JObject { { "reason", "BADTOKENCODE" } });
            else
            {
                long id;
                lock (s_orders)
                {
                    id = s_orders.Count + 1;
                    s_orders[id] = token == null ? "PENDING" : "CANCELED";
                }
                if (token != null)
                    Write(context, 400, new JObject { { "reason", "PAIDFAILED" }, { "order_id", id.ToString() } });
                else
                    Write(context, 200, new JObject { { "order_id", id }, { "order_status", "PENDING" }, { "balance", new JArray() } });
            }
        }

        /// <summary>A partner's answer for an order: a declined one cancels it; an authorised one cannot be checked here.</summary>
        private static void FinalizePartner(HttpListenerContext context, Dictionary<string, string> form)
        {
            long id;
            lock (s_orders)
            {
                if (!long.TryParse(form.GetValueOrDefault("order_id"), out id) || !s_orders.ContainsKey(id))
                {
                    Write(context, 400, new JObject { { "reason", "PARTNER_NOORDER" } });
                    return;
                }
                if (form.GetValueOrDefault("authorized") != "true")
                    s_orders[id] = "CANCELED";
            }
            if (form.GetValueOrDefault("authorized") == "true")
                Write(context, 400, new JObject { { "reason", "PARTNER_ERROR" }, { "order_id", id.ToString() } });
            else
                Write(context, 200, new JObject { { "order_id", id }, { "order_status", "CANCELED" }, { "balance", new JArray() } });
        }

        /// <summary>The article with the lists the web shop always sends (empty when the settings leave them out).</summary>
        private static JObject Listed(JObject article)
        {
            var listed = (JObject)article.DeepClone();
            foreach (var list in new[] { "image", "references", "promo", "media" })
                if (listed[list] == null)
                    listed[list] = new JArray();
            return listed;
        }

        private static Dictionary<string, string> Form(HttpListenerRequest request)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            return body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : string.Empty);
        }

        private static void Write(HttpListenerContext context, int status, JToken answer)
        {
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None));
            context.Response.StatusCode = status;
            context.Response.StatusDescription = status == 200 ? "OK" : "Refused";
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
