// Stand-in for Unity IAP, namespace UnityEngine.Purchasing (not the real thing): the billing
// stand-in. It takes no payment: a purchase is declined unless a test switches the store to pay.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing.Security;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RegisterPurchaseDeferredListener(Action<Product> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    /// <summary>
    /// Store-specific ids of one product: { id, storeName } pairs.
    /// </summary>
    public class IDs : IEnumerable
    {
        private readonly Dictionary<string, string> ids = new Dictionary<string, string>();

        public void Add(string id, string store)
        {
            ids[store] = id;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ids.GetEnumerator();
        }
    }

    public class ConfigurationBuilder
    {
        public readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; private set; }

        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public bool availableToPurchase { get; private set; }
        /// <summary>
        /// Set by the store when it is paid; null until then.
        /// </summary>
        public string receipt { get; set; }

        public Product(ProductDefinition definition, bool availableToPurchase)
        {
            this.definition = definition;
            this.availableToPurchase = availableToPurchase;
        }
    }

    public class ProductCollection
    {
        private readonly List<Product> all;

        internal ProductCollection(List<Product> products)
        {
            all = products;
        }

        /// <summary>
        /// Null for an id that was not configured.
        /// </summary>
        public Product WithID(string id)
        {
            return all.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Off: every purchase is declined (PaymentDeclined). On: the store pays, issues a receipt
        /// and calls ProcessPurchase. Only a test sets it; nothing in the game or the start does.
        /// </summary>
        public static bool storePays = false;

        /// <summary>
        /// Receipts this store has issued, by receipt text; the validator accepts only these.
        /// </summary>
        internal static readonly Dictionary<string, GooglePlayReceipt> issued = new Dictionary<string, GooglePlayReceipt>();

        /// <summary>
        /// Reports OnInitialized at once, with every configured product available.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            List<Product> products = builder.products.ConvertAll(d => new Product(d, true));
            Debug.Log("UnityPurchasing.Initialize " + products.Count + " products");
            listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
        }

        /// <summary>
        /// Receipt format: {"Store":"StandInStore","TransactionID":"&lt;guid&gt;","ProductID":"&lt;id&gt;"}.
        /// </summary>
        internal static string IssueReceipt(Product product)
        {
            string transactionID = Guid.NewGuid().ToString("N");
            string receipt = "{\"Store\":\"StandInStore\",\"TransactionID\":\"" + transactionID + "\",\"ProductID\":\"" + product.definition.id + "\"}";
            issued[receipt] = new GooglePlayReceipt(product.definition.id, transactionID, transactionID, DateTime.UtcNow, GooglePurchaseState.Purchased);
            return receipt;
        }
    }

    internal class StoreController : IStoreController
    {
        private readonly IStoreListener listener;

        public ProductCollection products { get; private set; }

        public StoreController(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public void InitiatePurchase(Product product)
        {
            if (!UnityPurchasing.storePays)
            {
                Debug.Log("Store declines payment for " + product.definition.id);
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            product.receipt = UnityPurchasing.IssueReceipt(product);
            Debug.Log("Store pays for " + product.definition.id + ": " + product.receipt);
            listener.ProcessPurchase(new PurchaseEventArgs(product));
        }
    }

    internal class ExtensionProvider : IExtensionProvider
    {
        private readonly AppleExtensions apple = new AppleExtensions();

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(IStoreExtension)apple;
        }
    }

    /// <summary>
    /// No purchase is ever deferred here, so the listener is never called.
    /// </summary>
    internal class AppleExtensions : IAppleExtensions
    {
        public void RegisterPurchaseDeferredListener(Action<Product> callback)
        {
            Debug.Log("IAppleExtensions.RegisterPurchaseDeferredListener");
        }
    }
}
