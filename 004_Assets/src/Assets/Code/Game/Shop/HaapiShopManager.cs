using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Assets.Code.Core.Haapi.kard;
using Assets.Code.Core.Haapi.model.kard;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.Haapi.shop;
using Pelnerix.Framework.i18n;
using UnityEngine;
using static Pelnerix.OMG.Games.ShopPublicProtocol;

namespace Assets.Code.Game.Shop
{
    /// <summary>
    /// The player's side of the web shop: the articles on sale, purchases and their validation,
    /// gift codes. Every call needs the shop API key the game server sends after login: the article
    /// list and the saved cards asked before it are read once it comes, any other call fails at
    /// once. The shop itself decides whether a purchase is paid: this class only relays orders, store
    /// receipts and partner authorisations, and reports what the shop says.
    /// </summary>
    public class HaapiShopManager
    {
        private const string ARTICLES = "json/Pelnerix/v2/Shop/Articles/List?shop_key={0}&lang={1}";
        private const string BUY = "json/Pelnerix/v2/Shop/Buy";
        private const string ONE_CLICK_TOKENS = "json/Pelnerix/v2/Shop/OneClick/Tokens";
        private const string MOBILE_VALIDATE = "json/Pelnerix/v2/Shop/Order/ValidateReceipt";
        private const string PARTNER_FINALIZE = "json/Pelnerix/v2/Shop/Order/FinalizePartner";

        /// <summary>
        /// Raised when the game server reports an order left pending earlier as done.
        /// </summary>
        public event Action<long, Article> OnPendingOrderComplete;

        /// <summary>
        /// Raised for the other web actions the game server reports as done (external id, type).
        /// </summary>
        public event Action<long, string> OnGameActionConsumed;

        private readonly Dictionary<string, Article> m_backofficeShopItem = new Dictionary<string, Article>();
        private readonly Dictionary<long, Article> m_pendingOrders = new Dictionary<long, Article>();
        private string m_apiKey;
        private Action m_waitingForKey;
        private bool m_articlesLoaded;
        private long m_specialOfferSeconds;
        private DateTime m_specialOfferReceived;

        /// <summary>
        /// The articles loaded from the shop, by key.
        /// </summary>
        public Dictionary<string, Article> BackofficeShopItem
        {
            get { return m_backofficeShopItem; }
        }

        /// <summary>
        /// The saved card for one-click purchases (the first the shop lists), null without one.
        /// </summary>
        public OneClickToken DefaultOneClickToken { get; private set; }

        /// <summary>
        /// Seconds left on the special offer the server announced, negative once over.
        /// </summary>
        public double SpecialOfferRemainingTime
        {
            get { return m_specialOfferSeconds - (DateTime.UtcNow - m_specialOfferReceived).TotalSeconds; }
        }

        private static string HaapiUrl
        {
            get { return GameSingleton.GetUrl(KrosmagaUrls.HaapiUrl); }
        }

        private static string LangCode
        {
            get { return GameSingleton.Instance.BootLanguage.code.ToLower(); }
        }

        #region Game server events

        public void OnShopApiKey(ShopApiKeyEvent e)
        {
            m_apiKey = e.Apikey;
            var waiting = m_waitingForKey;
            m_waitingForKey = null;
            if (waiting != null)
                waiting();
        }

        public void OnShopApiKeyErrorEvent(ShopApiKeyErrorEvent e)
        {
            Debug.LogError("[HaapiShopManager] no shop api key: " + e);
            m_apiKey = null;
        }

        public void OnShopSpecialOffer(ShopSpecialOffer e)
        {
            m_specialOfferSeconds = e.RemainingTime;
            m_specialOfferReceived = DateTime.UtcNow;
        }

        public void OnGameActionConsumedEvent(GameActionConsumedEvent e)
        {
            Article article;
            if (m_pendingOrders.TryGetValue(e.ExternalId, out article))
            {
                m_pendingOrders.Remove(e.ExternalId);
                var onPending = OnPendingOrderComplete;
                if (onPending != null)
                    onPending(e.ExternalId, article);
                return;
            }
            var onConsumed = OnGameActionConsumed;
            if (onConsumed != null)
                onConsumed(e.ExternalId, e.ExternalType);
        }

        /// <summary>
        /// The game's shop entries changed: the articles are read again on the next request.
        /// </summary>
        public void UpdateBackofficeEntries()
        {
            m_articlesLoaded = false;
        }

        #endregion

        #region Web shop calls

        /// <summary>
        /// Loads the shop's articles unless they are loaded already (forceReload reads them again).
        /// With keys, only those articles are replaced.
        /// </summary>
        public void RequestShopArticles(Action onLoaded, Action onError, List<string> keys, bool forceReload)
        {
            if (m_articlesLoaded && !forceReload)
            {
                if (onLoaded != null)
                    onLoaded();
                return;
            }
            if (m_apiKey == null)
            {
                m_waitingForKey += () => RequestShopArticles(onLoaded, onError, keys, forceReload);
                return;
            }

            var url = HaapiUrl + string.Format(ARTICLES, GameShop.SHOP_KEY, LangCode);
            Run(new HaapiShopRequest<HaapiShopArticlesListResult>(url, m_apiKey, null, result =>
            {
                var articles = result.articles ?? new List<Article>();
                if (keys == null)
                {
                    m_backofficeShopItem.Clear();
                    m_articlesLoaded = true;
                }
                foreach (var article in articles.Where(a => keys == null || keys.Contains(a.key)))
                    m_backofficeShopItem[article.key] = article;
                if (onLoaded != null)
                    onLoaded();
            }, null, error =>
            {
                Debug.LogError("[HaapiShopManager] articles not loaded: " + error.status + " " + error.message);
                if (onError != null)
                    onError();
            }));
        }

        /// <summary>
        /// Reads the account's saved cards; DefaultOneClickToken is the first (null without any).
        /// </summary>
        public void RequestOneClickTokens(Action onLoaded)
        {
            if (m_apiKey == null)
            {
                m_waitingForKey += () => RequestOneClickTokens(onLoaded);
                return;
            }
            Run(new HaapiShopRequest<List<OneClickToken>>(HaapiUrl + ONE_CLICK_TOKENS, m_apiKey, null, tokens =>
            {
                DefaultOneClickToken = tokens.FirstOrDefault();
                onLoaded();
            }, null, error =>
            {
                Debug.LogError("[HaapiShopManager] saved cards not loaded: " + error.status + " " + error.message);
                onLoaded();
            }));
        }

        /// <summary>
        /// Orders one article. A store product (mobile) is paid through the store afterwards and
        /// validated with MobileValidateOrder; a partner order (Steam) with PartnerFinalizeTransaction;
        /// with a saved card (token), the shop charges it at once.
        /// </summary>
        public void ShopBuy(Article article, Action<BuyResult> onSuccess, Action<BuyError> onBuyError,
            Action<i18nTextKey> onError, UnityEngine.Purchasing.Product product, OneClickToken token = null)
        {
            if (!HasApiKey(error => onError(error.message)))
                return;

            var fields = new Dictionary<string, string>
            {
                { "shop_key", GameShop.SHOP_KEY.ToString(CultureInfo.InvariantCulture) },
                { "article_id", article.id.ToString(CultureInfo.InvariantCulture) },
                { "quantity", "1" },
                { "lang", LangCode }
            };
            if (product != null)
                fields["store_product"] = article.key;
            if (token != null)
                fields["oneclick_token"] = token.id.ToString(CultureInfo.InvariantCulture);

            Run(new HaapiShopRequest<BuyResult>(HaapiUrl + BUY, m_apiKey, fields,
                result => Done(result, article, onSuccess), onBuyError, error => onError(error.message)));
        }

        public void MobileValidateOrder(Article article, string orderId, string receipt, Action<HaapiShopStatusError> onStatusError,
            Action<BuyResult> onSuccess, Action<BuyError> onBuyError)
        {
            ValidateOrder(MOBILE_VALIDATE, article, orderId, "receipt", receipt, onStatusError, onSuccess, onBuyError);
        }

        public void PartnerFinalizeTransaction(Article article, bool authorized, string orderId, Action<HaapiShopStatusError> onStatusError,
            Action<BuyResult> onSuccess, Action<BuyError> onBuyError)
        {
            ValidateOrder(PARTNER_FINALIZE, article, orderId, "authorized", authorized ? "true" : "false", onStatusError, onSuccess, onBuyError);
        }

        public void RequestConsumeByCode(Action onSuccess, Action<BaseHaapiKardConsumeError> onConsumeError,
            Action<i18nTextKey> onError, string code)
        {
            Action<HaapiShopStatusError> onStatusError = error => onError(error.message);
            if (!HasApiKey(onStatusError))
                return;
            Run(new HaapiKardConcumeByCode(HaapiUrl, m_apiKey, LangCode, code, onStatusError, onConsumeError, onSuccess));
        }

        #endregion

        private void ValidateOrder(string path, Article article, string orderId, string proofName, string proof,
            Action<HaapiShopStatusError> onStatusError, Action<BuyResult> onSuccess, Action<BuyError> onBuyError)
        {
            if (!HasApiKey(onStatusError))
                return;

            var fields = new Dictionary<string, string>
            {
                { "shop_key", GameShop.SHOP_KEY.ToString(CultureInfo.InvariantCulture) },
                { proofName, proof }
            };
            if (orderId != null)
                fields["order_id"] = orderId;
            if (article != null)
                fields["article_id"] = article.id.ToString(CultureInfo.InvariantCulture);

            Run(new HaapiShopRequest<BuyResult>(HaapiUrl + path, m_apiKey, fields,
                result => Done(result, article, onSuccess), onBuyError, onStatusError));
        }

        /// <summary>
        /// A pending order is remembered until the game server says it is done.
        /// </summary>
        private void Done(BuyResult result, Article article, Action<BuyResult> onSuccess)
        {
            result.Article = article;
            if (result.order_status == Core.Haapi.model.shop.OrderStatus.PENDING && article != null)
                m_pendingOrders[result.order_id] = article;
            if (onSuccess != null)
                onSuccess(result);
        }

        private bool HasApiKey(Action<HaapiShopStatusError> onError)
        {
            if (!string.IsNullOrEmpty(m_apiKey))
                return true;
            Debug.LogError("[HaapiShopManager] no shop api key yet");
            if (onError != null)
                onError(new HaapiShopStatusError { message = i18nTextKey.SHOP_NO_RESPONSE });
            return false;
        }

        private static void Run(Core.Haapi.HttpRequest request)
        {
            GameSingleton.Instance.StartCoroutine(request.Execute());
        }
    }
}
