// Stand-in for the Unity IAP billing service (UnityEngine.Purchasing): the store initialises with the products the app
// declares, but nothing is ever paid: InitiatePurchase answers OnPurchaseFailed(PaymentDeclined). Only a test's own call to
// UnityPurchasing.CompletePurchaseForTest makes a purchase go through (ProcessPurchase).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
        public ProductDefinition(string id, ProductType type) : this(id, id, type) { }
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
        public bool enabled { get { return true; } }
    }

    public class ProductMetadata
    {
        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString; localizedTitle = title; localizedDescription = description; isoCurrencyCode = currencyCode; this.localizedPrice = localizedPrice;
        }
        public string localizedPriceString { get; private set; }
        public string localizedTitle { get; private set; }
        public string localizedDescription { get; private set; }
        public string isoCurrencyCode { get; private set; }
        public decimal localizedPrice { get; private set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition, ProductMetadata metadata) { this.definition = definition; this.metadata = metadata; availableToPurchase = true; }
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
    }

    public class ProductCollection
    {
        readonly List<Product> m_products;
        internal ProductCollection(List<Product> products) { m_products = products; }
        public Product[] all { get { return m_products.ToArray(); } }
        public HashSet<Product> set { get { return new HashSet<Product>(m_products); } }
        public Product WithID(string id) { return m_products.Find(p => p.definition.id == id); }
        public Product WithStoreSpecificID(string id) { return m_products.Find(p => p.definition.storeSpecificId == id); }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; private set; }
    }

    public interface IPurchasingModule { }
    public interface IStoreExtension { }

    public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product, string payload);
        void InitiatePurchase(string productId, string payload);
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
        void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule s_instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return s_instance; }
        public bool useFakeStoreAlways { get; set; }
    }

    public class ConfigurationBuilder
    {
        readonly List<ProductDefinition> m_products = new List<ProductDefinition>();
        ConfigurationBuilder() { }
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
        public HashSet<ProductDefinition> products { get { return new HashSet<ProductDefinition>(m_products); } }
        public ConfigurationBuilder AddProduct(string id, ProductType type) { m_products.Add(new ProductDefinition(id, type)); return this; }
        /// <summary>
        /// The per-store ids are ignored here, so storeSpecificId always equals id, unlike Unity
        /// IAP, where IDs maps each store to its own product id.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs) { return AddProduct(id, type); }
        internal List<ProductDefinition> Definitions { get { return m_products; } }
    }

    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> m_ids = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (var s in stores) m_ids[s] = id; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return m_ids.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class Extensions : IExtensionProvider
    {
        /// <summary>
        /// Every extension lookup gives default(T), which is null for a class or interface
        /// extension, unlike Unity IAP, which returns the active store's extension object.
        /// </summary>
        public T GetExtension<T>() where T : IStoreExtension { return default(T); }
    }

    sealed class StoreController : IStoreController
    {
        internal readonly IStoreListener m_listener;
        readonly List<Product> m_products = new List<Product>();
        internal readonly List<Product> m_pending = new List<Product>();

        internal StoreController(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            m_listener = listener;
            // Every product gets fixed metadata here: an empty price string, its id as the title,
            // an empty description, currency EUR and price 0, whereas the real service fills these
            // from the store's listing.
            foreach (var d in definitions) m_products.Add(new Product(d, new ProductMetadata("", d.id, "", "EUR", 0m)));
            products = new ProductCollection(m_products);
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product, string payload)
        {
            if (product == null) return;
            EngineLoop.Post(() => m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
        }

        public void InitiatePurchase(string productId, string payload) { InitiatePurchase(products.WithID(productId), payload); }
        public void InitiatePurchase(Product product) { InitiatePurchase(product, string.Empty); }
        public void InitiatePurchase(string productId) { InitiatePurchase(productId, string.Empty); }

        public void FetchAdditionalProducts(HashSet<ProductDefinition> additional, Action successCallback, Action<InitializationFailureReason> failCallback)
        {
            foreach (var d in additional)
                if (products.WithID(d.id) == null) m_products.Add(new Product(d, new ProductMetadata("", d.id, "", "EUR", 0m)));
            // Runs synchronously and always reports success, never calling failCallback, whereas
            // the real service queries the store asynchronously.
            if (successCallback != null) successCallback();
        }

        /// <summary>
        /// Only drops the product from the local pending list; no store transaction is finished.
        /// </summary>
        public void ConfirmPendingPurchase(Product product) { m_pending.Remove(product); }
    }

    public abstract class UnityPurchasing
    {
        static StoreController s_controller;

        /// <summary>Initialises on the next frame with the declared products; nothing can be paid.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StoreController(listener, builder.Definitions);
            s_controller = controller;
            EngineLoop.Post(() => listener.OnInitialized(controller, new Extensions()));
        }

        /// <summary>
        /// Does nothing here, unlike Unity IAP, which clears its stored transaction log.
        /// </summary>
        public static void ClearTransactionLog() { }

        /// <summary>For a test only: completes a purchase of the product as if the store had been paid.</summary>
        public static PurchaseProcessingResult CompletePurchaseForTest(string productId, string transactionId, string receipt)
        {
            if (s_controller == null) throw new InvalidOperationException("The store is not initialized.");
            var product = s_controller.products.WithID(productId);
            if (product == null) throw new ArgumentException("Unknown product " + productId);
            product.transactionID = transactionId;
            product.receipt = receipt;
            var result = s_controller.m_listener.ProcessPurchase(new PurchaseEventArgs(product));
            if (result == PurchaseProcessingResult.Pending) s_controller.m_pending.Add(product);
            return result;
        }
    }
}
