// Stand-in for Unity's purchasing (UnityEngine.Purchasing): reaches no store and answers every purchase unpaid, unless a test's own call sets StandInStore.paysForTest.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ProductUnavailable,
        PaymentDeclined,
        Unknown
    }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
        public string receipt;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product item, PurchaseFailureReason r);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        /// <summary>
        /// The module argument is ignored here and a fresh builder is returned, while Unity's
        /// ConfigurationBuilder.Instance builds its configuration from that module.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// The listener is called back at once, before Initialize returns, while Unity reaches the
        /// store first and answers the listener later.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            StandInStore store = new StandInStore(listener, builder.products);
            listener.OnInitialized(store, store);
        }
    }

    public class StandInStore : IStoreController, IExtensionProvider
    {
        // false: every purchase is declined; only a test's own call may set it
        public static bool paysForTest;

        readonly IStoreListener listener;
        readonly List<ProductDefinition> products;

        internal StandInStore(IStoreListener listener, List<ProductDefinition> products)
        {
            this.listener = listener;
            this.products = products;
        }

        public void InitiatePurchase(string productId)
        {
            ProductDefinition definition = products.Find(p => p.id == productId);
            if (definition == null)
            {
                listener.OnPurchaseFailed(new Product { definition = new ProductDefinition { id = productId } }, PurchaseFailureReason.ProductUnavailable);
            }
            else if (!paysForTest)
            {
                listener.OnPurchaseFailed(new Product { definition = definition }, PurchaseFailureReason.PaymentDeclined);
            }
            else
            {
                Product product = new Product { definition = definition, receipt = "{\"Store\":\"StandInStore\",\"TransactionID\":\"" + Guid.NewGuid().ToString("N") + "\"}" };
                // The returned PurchaseProcessingResult is ignored here, so Pending keeps nothing
                // open, unlike Unity, which holds a pending purchase until it is confirmed.
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
        }
    }
}

namespace UnityEngine.Purchasing.Security
{
}
