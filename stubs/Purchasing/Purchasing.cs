// Stand-in for Unity IAP (UnityEngine.Purchasing), the store the game's InAppPurchaser buys through.
// Only the members InAppPurchaser calls. The store answers at once, inside the call: Initialize
// reports the configured products ready, and InitiatePurchase asks PaymentHandler whether the
// product was paid for. PaymentHandler is null by default, so every purchase fails as declined;
// only test code may set it to answer paid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
    }

    public class Product
    {
        public ProductDefinition definition;
        public string receipt;
        public bool hasReceipt { get { return receipt != null; } }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return instance; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        /// <summary>
        /// The module argument is ignored; every call gives a new, empty builder.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public static class UnityPurchasing
    {
        /// <summary>Asked for each purchase with the product id; true = paid. Null (the default) = unpaid.</summary>
        public static Func<string, bool> PaymentHandler;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            else listener.OnInitialized(new Store(listener, builder.products));
        }

        class Store : IStoreController
        {
            readonly IStoreListener listener;
            readonly List<ProductDefinition> products;
            int transactions;

            public Store(IStoreListener listener, List<ProductDefinition> products) { this.listener = listener; this.products = products; }

            public void InitiatePurchase(string productId)
            {
                ProductDefinition definition = products.Find(p => p.id == productId);
                if (definition == null)
                {
                    listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable)), PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                Product product = new Product(definition);
                if (PaymentHandler == null || !PaymentHandler(productId))
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + productId + "." + (++transactions) + "\"}";
                // The result of ProcessPurchase is ignored, so answering Pending changes nothing
                // here; Unity IAP keeps a pending purchase open and delivers it again until
                // ConfirmPendingPurchase is called.
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
        }
    }
}
