// Stand-in for Plugin.InAppBilling: a billing service that answers unpaid. No purchase exists unless a test records one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling.Abstractions
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }

    public enum PurchaseError
    {
        GeneralError
    }

    public class InAppBillingProduct
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string ProductId { get; set; }
        public string LocalizedPrice { get; set; }
        public string CurrencyCode { get; set; }
        public long MicrosPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public DateTime TransactionDateUtc { get; set; }
        public string ProductId { get; set; }
        public bool AutoRenewing { get; set; }
        public string PurchaseToken { get; set; }
        public string Payload { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error, string message = null) : base(message ?? error.ToString())
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }

    public interface IInAppBillingVerifyPurchase
    {
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase);
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase = null);
        Task<InAppBillingPurchase> ConsumePurchaseAsync(string productId, string purchaseToken);
    }
}

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        private static readonly IInAppBilling _current = new InAppBillingImplementation();

        public static IInAppBilling Current
        {
            get { return _current; }
        }
    }

    public class InAppBillingImplementation : IInAppBilling
    {
        private static readonly object _lock = new object();
        private static readonly List<KeyValuePair<ItemType, InAppBillingPurchase>> _purchases = new List<KeyValuePair<ItemType, InAppBillingPurchase>>();

        // What the app asked to buy (product ids), in order. Every request answers unpaid.
        public static readonly List<string> PurchaseRequests = new List<string>();

        // Test hook: only a test's own call makes a purchase exist. Nothing in the app or host calls it.
        public static void RecordPurchaseForTest(string productId, ItemType itemType = ItemType.InAppPurchase)
        {
            lock (_lock)
            {
                var purchase = new InAppBillingPurchase
                {
                    Id = "test-" + Guid.NewGuid().ToString("N"),
                    ProductId = productId,
                    PurchaseToken = "test-token-" + productId,
                    Payload = string.Empty,
                    TransactionDateUtc = DateTime.UtcNow,
                    AutoRenewing = itemType == ItemType.Subscription
                };
                _purchases.Add(new KeyValuePair<ItemType, InAppBillingPurchase>(itemType, purchase));
            }
        }

        // Test hook: forgets the purchases and requests recorded so far.
        public static void ClearForTest()
        {
            lock (_lock)
            {
                _purchases.Clear();
                PurchaseRequests.Clear();
            }
        }

        /// <summary>
        /// The empty body drops the activity result, whereas the plugin passes it on to finish a
        /// pending store purchase.
        /// </summary>
        public static void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>
        /// This always reports success without contacting a store, whereas the plugin reports
        /// whether the billing service actually connected.
        /// </summary>
        public Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase)
        {
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            return Task.CompletedTask;
        }

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
        {
            // Every requested id, known or not, gets a product with the same fixed price and
            // currency. The plugin returns only the products the store knows, with their real
            // prices.
            IEnumerable<InAppBillingProduct> products = (productIds ?? new string[0]).Select(id => new InAppBillingProduct
            {
                ProductId = id,
                Name = id,
                Description = id,
                LocalizedPrice = "$1.99",
                CurrencyCode = "USD",
                MicrosPrice = 1990000
            }).ToList();
            return Task.FromResult(products);
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null)
        {
            lock (_lock)
            {
                // The verifyPurchase argument is ignored, so only the purchases recorded by
                // RecordPurchaseForTest for this item type come back.
                IEnumerable<InAppBillingPurchase> result = _purchases.Where(p => p.Key == itemType).Select(p => p.Value).ToList();
                return Task.FromResult(result);
            }
        }

        // Unpaid: the purchase does not go through, as when the user backs out of the store.
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload, IInAppBillingVerifyPurchase verifyPurchase = null)
        {
            lock (_lock)
            {
                PurchaseRequests.Add(productId);
            }
            return Task.FromResult<InAppBillingPurchase>(null);
        }

        public Task<InAppBillingPurchase> ConsumePurchaseAsync(string productId, string purchaseToken)
        {
            lock (_lock)
            {
                // A purchase matches when its Id equals productId or its token matches, and it is
                // removed locally. The plugin asks the store to consume it by token.
                var found = _purchases.FirstOrDefault(p => p.Value.Id == productId || p.Value.PurchaseToken == purchaseToken);
                if (found.Value == null)
                {
                    return Task.FromResult<InAppBillingPurchase>(null);
                }
                _purchases.Remove(found);
                return Task.FromResult(found.Value);
            }
        }
    }
}
