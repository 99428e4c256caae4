using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.shop;
using RestSharp;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using BuyError=Assets.Code.Core.Haapi.model.shop.BuyError;

/// <summary>
/// Main manager interface for payments
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
  /// <summary>
  ///GZip header
  /// </summary>
  private const string ACCEPT_ENCODING = "Accept-Encoding";
  /// <summary>
  /// GZip header value
  /// </summary>
  private const string ACCEPT_ENCODING_VALUE = "gzip";
  /// <summary>
  /// Static instance for singleton
  /// </summary>
  private static IAPManager s_instance;
  /// <summary>
  /// Receipts to be validated per Haapi
  /// </summary>
  private readonly IDictionary<string, List<PurchaseEventArgs>> m_productsToValidate = new Dictionary<string, List<PurchaseEventArgs>>();
  /// <summary>
  /// Receipts already processed, but not validated (validation has failed)
  /// </summary>
  private readonly IDictionary<string, List<PurchaseEventArgs>> m_productsToRevalidate = new Dictionary<string, List<PurchaseEventArgs>>();
  /// <summary>
  /// Per unity: Store controler for the payments
  /// </summary>
  private static IStoreController m_storeController;
  /// <summary>
  /// Pur unity: Store extension provider for the payments
  /// </summary>
  private static IExtensionProvider m_storeExtensionProvider;
  /// <summary>
  /// Per unity for ids:
  /// </summary>
  private Dictionary<string, Product> m_products = new Dictionary<string, Product>();
  /// <summary>
  /// Current article being bought.
  /// </summary>
  private Article m_currentArticle;
  /// <summary>
  /// Current order (haapi) id , to be set in receipt
  /// </summary>
  private long? m_orderId;
  /// <summary>
  /// Receipt processed by Unity and being validated by Haapi
  /// </summary>
  private string m_receiptToValidate;
  /// <summary>
  /// Success and error handler from UI caller
  /// </summary>
  private Action<BuyResult> m_buySuccess;
  private Action<BuyError> m_buyError;
  private Action<long, Article> m_iapDone;
  /// <summary>
  /// Static instance for singleton
  /// </summary>
  public static IAPManager Instance
  {
    get 
    {
      if (s_instance == null)
      {
        // AddComponent runs Awake at once, which sets s_instance, so the getter can return it
        // right away.
        GameObject go = new GameObject("IAPManager");
        go.AddComponent<IAPManager>();
        DontDestroyOnLoad(go);
      }

      return s_instance;
    }
  }

  void Awake()
  {
    if (IAPManager.s_instance != null && IAPManager.s_instance != this)
    {
      Debug.LogError("More than one IAPManager");
      Destroy(gameObject);
    }
    IAPManager.s_instance = this;
  }

  #region Init
  /// <summary>
  /// Enters on the mid of OmgMain awake.
  /// </summary>
  public void InitializePurchasing()
  {
    if (IsInitialized())
    {
      return;
    }
    // Products come from the player profile's shop items, so setup waits for the profile and then
    // for the shop list.
    OmgMain.OnPlayerProfileLoaded += Initialize;
  }

  void Initialize()
  {
    if (IsInitialized())
    {
      return;
    }
    OmgMain.PlayerProfile.OnShopItemsUpdate += InitProducts;
  }

  /// <summary>
  /// Initializes the products per Unity collection
  /// </summary>
  void InitProducts()
  {
    // Unsubscribes first so later shop updates do not run store setup again.
    OmgMain.PlayerProfile.OnShopItemsUpdate -= InitProducts;
    if (IsInitialized())
    {
      return;
    }
    var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
    //You **must** provide a complete list of the products that you intend to sell using addProduct.
    foreach (var shopCategory in OmgMain.PlayerProfile.ShopItems)
    {
      List<com.pelnerix.omg.data.AbstractShopEntry> shopEntries = shopCategory.Value;
      for (int i = 0, total = shopEntries.Count; i < total; ++i)
      {
        // Only backoffice entries are registered, all as consumables keyed by their Key. Other
        // entry types are never offered to the store.
        var shopDescriptor = shopEntries[i] as com.pelnerix.omg.data.BackofficeShopEntry;
        if (shopDescriptor != null)
        {
          builder.AddProduct(shopDescriptor.Key, ProductType.Consumable);
        }
      }
    }
    // The store answers with OnInitialized or OnInitializeFailed.
    UnityPurchasing.Initialize(this, builder);
  }

  /// <summary>
  /// Per unity: Check if IAPManager is initialized with all collection setup
  /// </summary>
  /// <returns></returns>
  public bool IsInitialized()
  {
    // Only say we are initialized if both the Purchasing references are set.
    return m_storeController != null && m_storeExtensionProvider != null;
  }
  /// <summary>
  /// Per unity: Collection setup, call by unity per platform
  /// </summary>
  /// <param name="controller"></param>
  /// <param name="extensions"></param>
  public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
  {
    Debug.Log("[IAP] OnInitialized");
    m_storeController = controller;
    m_storeExtensionProvider = extensions;
    foreach (var product in m_storeController.products.all)
    {
      // Add throws on a repeated id. Setup is guarded by IsInitialized, so this fills the map
      // once.
      m_products.Add(product.definition.id, product);
      Debug.Log("[IAP] PRODUCT : " + product.definition.id + " " + product.availableToPurchase);
    }
  }
  /// <summary>
  /// Per unity: Collection setup error
  /// </summary>
  /// <param name="error"></param>
  public void OnInitializeFailed(InitializationFailureReason error)
  {
    Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
  }
  #endregion

  #region Buy
  /// <summary>
  /// Initialize the IAP purchase process
  /// </summary>
  /// <param name="article">Article to buy</param>
  /// <param name="result">Haapi success</param>
  /// <param name="error">Haapi error</param>
  public void Buy(Article article, Action<BuyResult> result, Action<BuyError> error, Action<long, Article> iapDone)
  {
    // Only one receipt is validated at a time, so a new purchase is refused while one is still in
    // flight. The error callback gets null because there is no backend error to pass on.
    if (!string.IsNullOrEmpty(m_receiptToValidate))
    {
      Debug.LogError("[IAP] Cannot purchase " + article.key + " as there is pending purchase");
      error.SafeInvoke(null);
      return;
    }
    // Clearing the order id first lets ProcessPurchase tell a purchase started here (order id set)
    // from one the store delivers on its own (order id null, logged as RESTORE).
    m_orderId = null;
    m_currentArticle = article;
    m_buySuccess = result;
    m_buyError = error;
    m_iapDone = iapDone;
    #region hack
    // A receipt whose validation failed earlier for the same product is validated again instead of
    // opening a new backend order. The whole entry for that receipt is dropped from the retry
    // queue before it is processed again.
    PurchaseEventArgs hackPurchaseArgs = null;
    string transactionIDkey = null;
    foreach (var transactionID in m_productsToRevalidate)
    {
      foreach (var purchaseArgs in transactionID.Value)
      {
        if (purchaseArgs.purchasedProduct.definition.id.Equals(article.key))
        {
          hackPurchaseArgs = purchaseArgs;
          transactionIDkey = transactionID.Key;
          break;
        }
      }
      if (hackPurchaseArgs != null)
        break;
    }
    Debug.Log("[IAP] m_currentArticle.name : " + m_currentArticle.key);
    if (hackPurchaseArgs != null)
    {
      m_productsToRevalidate.Remove(transactionIDkey);
      ProcessPurchase(hackPurchaseArgs);
      return;
    }
    #endregion
    // A backend order is created first. The store purchase starts only after ShopBuySuccess, so
    // the order id is known when the receipt comes back.
    OmgMain.PlayerProfile.HaapiShopManager.ShopBuy(article, ShopBuySuccess, ShopBuyError, StrangeError, GetProduct(article.key));
  }

  private void StrangeError(i18nTextKey obj)
  {
    Debug.Log(obj);
    m_buyError.SafeInvoke(null);
    m_currentArticle = null;
    // Passing true moves any receipt being validated into the retry queue, then starts the next
    // queued one.
    ChainIapRestores(true);
  }

  private void ShopBuyError(BuyError obj)
  {
    Debug.Log(obj.reason);
    m_buyError.SafeInvoke(obj);
    m_currentArticle = null;
    ChainIapRestores(true);
  }

  private void ShopBuySuccess(BuyResult result)
  {
    m_orderId = result.order_id;
    BuyProductID(m_currentArticle.key);
  }


  /// <summary>
  /// starts the unity purchase process.
  /// </summary>
  /// <param name="productId"></param>
  void BuyProductID(string productId)
  {
    if (IsInitialized())
    {
      Product product = m_storeController.products.WithID(productId);
      if (product != null && product.availableToPurchase)
      {
        Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
        m_storeController.InitiatePurchase(product);
      }
      else
      {
        Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
        m_buyError.SafeInvoke(null);
      }
    }
    else
    {
      Debug.Log("BuyProductID FAIL. Not initialized.");
      m_buyError.SafeInvoke(null);
    }
  }
  /// <summary>
  /// Per unity: Purchase unity process has finished. Validated here for invalid purchases.
  /// </summary>
  /// <param name="result"></param>
  /// <returns></returns>
  public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs result)
  {
    // Only products registered at setup are handled. Anything else is reported as an error and
    // still completed.
    if (m_products.ContainsKey(result.purchasedProduct.definition.id))
    {
      string receipt = result.purchasedProduct.receipt;
      string receiptValid = GetPayload(receipt);

      if (string.IsNullOrEmpty(receiptValid))
      {
        Debug.LogWarningFormat("[IAP]ProcessPurchase: Empty receipt for product {0}, cannot validate.", result.purchasedProduct.definition.id);
        m_buyError.SafeInvoke(null);
        // With an empty payload there is nothing to send to the backend, so the purchase is
        // completed without validation.
        return PurchaseProcessingResult.Complete;
      }
      if (m_orderId.HasValue)
      {
        m_iapDone.SafeInvoke(m_orderId.Value, m_currentArticle);
      }
      Debug.Log(string.Format("[IAP]ProcessPurchase: {2}. Product: '{0}' receipt : {1}", result.purchasedProduct.definition.id, result.purchasedProduct.receipt, m_orderId.HasValue ? "PASS" : "RESTORE"));
      // Every purchase is queued under its payload, even when another receipt is already being
      // validated.
      AddReceiptToValidate(result, receiptValid);
      // Validation starts only when nothing else is in flight. Queued receipts are picked up later
      // by ChainIapRestores.
      if (string.IsNullOrEmpty(m_receiptToValidate))
      {
        m_receiptToValidate = receiptValid;
        MobileValidateOrder(m_receiptToValidate);
        Debug.Log("@@@" + receiptValid + "@@@");
      }
    }
    else
    {
      Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", result.purchasedProduct.definition.id));
      m_buyError.SafeInvoke(null);
    }
    return PurchaseProcessingResult.Complete;
  }

  /// <summary>
  /// Adds a receipt to the list of receipts to be validated
  /// </summary>
  /// <param name="result">The purchase arguments on succesful purchase</param>
  /// <param name="receiptValid">The receipt we want to validate</param>
  private void AddReceiptToValidate(PurchaseEventArgs result, string receiptValid)
  {
    var found = false;
    List<PurchaseEventArgs> receiptGenreArguments;
    // The receipts are identified by a generic header, therefore a list of arguments will be associated with every receipt
    if (!m_productsToValidate.TryGetValue(receiptValid, out receiptGenreArguments))
    {
      receiptGenreArguments = new List<PurchaseEventArgs>();
      m_productsToValidate[receiptValid] = receiptGenreArguments;
    }
    // If we already have the transactionID stored, we can avoid adding it to the list
    foreach (PurchaseEventArgs purchaseEventArgs in receiptGenreArguments)
    {
      if (string.Equals(purchaseEventArgs.purchasedProduct.transactionID, result.purchasedProduct.transactionID))
      {
        found = true;
        break;
      }
    }
    if (!found)
    {
      receiptGenreArguments.Add(result);
    }
  }
  /// <summary>
  /// Haapi Validation by order id and receipt
  /// </summary>
  /// <param name="receiptValid"></param>
  private void MobileValidateOrder(string receiptValid)
  {
    // The order id is sent as an invariant-culture string, or null for a purchase the store
    // delivered on its own.
    OmgMain.PlayerProfile.HaapiShopManager.MobileValidateOrder(m_currentArticle, m_orderId==null?null: m_orderId.Value.ToString(CultureInfo.InvariantCulture), receiptValid, StatusError, ValidateOrderSuccess, ValidateOrderror);
  }

  private void ValidateOrderror(BuyError obj)
  {
    try
    {
      // The backend reports that this receipt was already accepted, so it is handled as a success.
      // The order id falls back to 0 when none is set.
      if (obj != null && obj.Reason == BuyErrorEnum.RECEIPT_ALREADY_VALIDATED)
      {
        ValidateOrderSuccess(new BuyResult { order_id = m_orderId.GetValueOrDefault(), order_status = OrderStatus.PROCESSED, Article = m_currentArticle });
        return;
      }
    }
    catch
    {
    }
    m_buyError.SafeInvoke(obj);
    ChainIapRestores(true);
  }

  private void ValidateOrderSuccess(BuyResult obj)
  {
    m_orderId = null;
    // Every purchase queued under the current payload is confirmed to the store and reported, not
    // only the one that was just bought.
    var products = m_productsToValidate[m_receiptToValidate].Select(args => args.purchasedProduct).ToList();
    foreach (var p in products)
    {
      Debug.Log(string.Format("[IAP] SUCCESS buy '{0}' with transaction ID {1}", p.definition.id, p.transactionID));
      m_storeController.ConfirmPendingPurchase(p);

      // Revenue uses the store's localized price and ISO currency, converted from decimal to
      // double for both SDKs.
      var adjustEvent = new com.adjust.sdk.AdjustEvent("ADJUST_EVENT_TOKEN");
      adjustEvent.setRevenue((double)p.metadata.localizedPrice, p.metadata.isoCurrencyCode);
      adjustEvent.setTransactionId(p.transactionID);
      com.adjust.sdk.Adjust.trackEvent(adjustEvent);
      Pushwoosh.Instance.SendPurchase(p.definition.id, (double)p.metadata.localizedPrice, p.metadata.isoCurrencyCode);
    }
    if(m_buySuccess != null)
      m_buySuccess(obj);
    // Passing false drops the validated receipt instead of keeping it for retry.
    ChainIapRestores(false);
  }

  private void StatusError(HaapiShopStatusError obj)
  {
    m_buyError.SafeInvoke(null);
    ChainIapRestores(true);
  }

  /// <summary>
  /// If there are pending items to be validated, Chain next validations once we have reached the end of the current validation.
  /// </summary>
  /// <param name="fail">Whether we want to store the receipt on the pending to be validated queue or simply ignore it</param>
  private void ChainIapRestores(bool fail)
  {
    // Does nothing when no validation is in flight, for example after a failure before the store
    // purchase started.
    if (!string.IsNullOrEmpty(m_receiptToValidate))
    {
      if (fail)
      {
        // The list is shared with the retry queue, not copied, before its entry is removed from
        // the validate queue.
        m_productsToRevalidate[m_receiptToValidate] = m_productsToValidate[m_receiptToValidate];
      }
      m_productsToValidate.Remove(m_receiptToValidate);
      m_receiptToValidate = null;
      if (m_productsToValidate.Count > 0)
      {
        // Restarts with the first purchase of the next queued receipt. Its payload is found again
        // and validation starts, because m_receiptToValidate was just cleared.
        ProcessPurchase(m_productsToValidate.First().Value[0]);
      }
    }
  }
  /// <summary>
  /// Purchase failed by unity. Even thougt these errors can be handled, we don't care about the reason.
  /// </summary>
  /// <param name="product"></param>
  /// <param name="failureReason"></param>
  public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
  {
    Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    m_buyError.SafeInvoke(null);
  }
  #endregion

  /// <summary>
  /// Retreives the currency in use
  /// </summary>
  /// <returns>Currency ISO code for user's region/ platform adressable inventory (if any, may return default if not)</returns>
  public static string GetCurrency()
  {
    if (m_storeController == null)
    {
      Debug.LogError("[IAP] m_storeController isn't initialized");
      // Empty string means the store is not set up yet. "EUR" below means it is set up but has no
      // products.
      return string.Empty;
    }
    // Uses the currency of the first store product. All products are assumed to share one
    // currency.
    if (m_storeController.products != null && m_storeController.products.all.Length > 0)
    {
      return m_storeController.products.all[0].metadata.isoCurrencyCode;
    }
    return "EUR"; // No products, return default currency.
  }
  /// <summary>
  /// Retrieves product by id
  /// </summary>
  /// <param name="id">Product ID</param>
  /// <returns>Product</returns>
  public Product GetProduct(string id)
  {
    Product product;
    if (m_products.TryGetValue(id, out product))
    {
      return product;
    }
    Debug.LogError("[IAP] Can't find product " + id);
    return null;
  }
  /// <summary>
  /// Extracts the JSON payload from a store receipt
  /// </summary>
  /// <param name="receipt"></param>
  /// <returns></returns>
  private string GetPayload(string receipt)
  {
    Debug.Log("start payload");
    // The marker is the start of an escaped JSON object inside the receipt string.
    const string PAYLOAD_START = "{\\\"json\\\":";
    int start = receipt.IndexOf(PAYLOAD_START);
    Debug.Log("payload position found : " + start);
    int depth = 0;
    // Scans from the marker and counts braces until the object that opens at the marker closes.
    for (int i = start; i < receipt.Length; i++)
    {
      if (receipt[i] == '{')
      {
        depth++;
      }
      else if (receipt[i] == '}')
      {
        depth--;
        if (depth == 0)
        {
          // Unescapes the slice. Given text {\"json\":{\"a\":1}} it returns {"json":{"a":1}}.
          return receipt.Substring(start, i - start + 1)
            .Replace("\\\"", "\"")
            .Replace("\\\\\"", "\\\"");
        }
      }
    }
    // Reached when the braces from the marker never balance.
    throw new ApplicationException("PAYLOAD_START not found");
  }

  #region Utils


  /// <summary>
  /// Gets user's country based on its current language
  /// </summary>
  /// <returns>Country in Alpha2 format</returns>
  public static string GetCountry()
  {
    // The country is inferred from the device language, not the location, so Portuguese maps to BR
    // and Arabic to SA.
    SystemLanguage language = Application.systemLanguage;
    switch (language)
    {
      case SystemLanguage.French:
        return "FR";
      case SystemLanguage.Russian:
        return "RU";
      case SystemLanguage.Portuguese:
        return "BR";
      case SystemLanguage.Italian:
        return "IT";
      case SystemLanguage.German:
        return "DE";
      case SystemLanguage.Spanish:
        return "ES";
      case SystemLanguage.Arabic:
        return "SA";
      case SystemLanguage.Chinese:
        return "CN";
      case SystemLanguage.English:
        return "US";
    }
    Debug.LogWarning("Language not handled: " + Application.systemLanguage + ". Switch to US");
    return "US"; // Default is US
  }
  #endregion Utils
}
