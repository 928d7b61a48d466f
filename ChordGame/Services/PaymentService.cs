/*
 * Wraps in-app billing for listing products, buying, restoring and resetting purchases. Every
 * billing call is bracketed by PerformConnection and DisableConnection. A ManualResetEvent gate
 * ensures that only one connection is open at a time, even when operations overlap. Owned products
 * are cached locally as a Product array under the "Subscriptions" settings key. HasSubscription
 * and DaysSincePro read that cache, while RestorePurchase and Consume overwrite it and raise
 * App.OnGlobalChangesApplied. Buy picks a one-time or subscription purchase from the product id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Zendelix;
using Zendelix.Engine;
using Zendelix.Engine.Services;
using Zendelix.Enums;
using Zendelix.Helper;
using Zendelix.Services;

namespace ChordGame.Services
{
	class PaymentService : AbstractPaymentService
    {
        public Action InternalOnPurchaseComplete { get; set; } = null;

        private const string SubscriptionsKey = "Subscriptions";

        private ISettingsManager _settingsManager;

        private const string PublicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

        /// <summary>
        /// Subscriptions are the ids offered for sale. RestoreSubscriptions is the wider list of
        /// ids queried when restoring, so that owners of older plans are also recognized.
        /// </summary>
        private readonly string[] Subscriptions = { "com.zendelix.chordiq.1yr2" };
        private readonly string[] RestoreSubscriptions = { "com.zendelix.chordiq.1yr", "com.zendelix.chordiq.1yr2", "com.zendelix.android.nonrenewingsubscription.duration1month" };
        private readonly string[] InAppPurchases = { PRO_Lifetime };

        private const string OneMonthPRO_Subscription = "com.zendelix.chordiq.1mo";
        private const string PRO_Lifetime = "com.zendelix.chordiq.lifetime";
        private const string OneYearPRO_Subscription = "com.zendelix.chordiq.1yr";
        private const string OneYearPRO_Subscription2 = "com.zendelix.chordiq.1yr2";

        /// <summary>
        /// Remembers the product whose purchase failed with GeneralError; it is cleared at the
        /// start of every purchase.
        /// </summary>
        private Product _productAwaiting;

        private TaskCompletionSource<IList<Product>> _listCompletion = new TaskCompletionSource<IList<Product>>();

        /// <summary>
        /// Starts signaled so the first connection proceeds without waiting.
        /// </summary>
        private ManualResetEvent _connectionGate = new ManualResetEvent(true);

        public PaymentService(ServiceClient serviceClient, Workspace workspace, ILocalization localization, ISettingsManager settings) :
            base(serviceClient, workspace, localization)
        {
            _settingsManager = settings;
        }

        /// <summary>
        /// Waits on the gate inside a background task so the calling thread is not blocked, then
        /// closes the gate for the duration of this connection. The gate stays closed even if
        /// ConnectAsync returns false; callers reopen it by calling DisableConnection in their
        /// finally blocks.
        /// </summary>
        private async Task<bool> PerformConnection()
        {
            await Task.Factory.StartNew(() =>
            {
                _connectionGate.WaitOne();
                _connectionGate.Reset();
            });

            return await CrossInAppBilling.Current.ConnectAsync(ItemType.InAppPurchase);
        }

        /// <summary>
        /// The gate is reopened in finally, so a failing disconnect still lets the next operation
        /// connect.
        /// </summary>
        private async Task DisableConnection()
        {
            try
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
            finally
            {
                _connectionGate.Set();
            }
        }

        /// <summary>
        /// Removes any parenthesized text from store product names. For example, "Pro (Annual)"
        /// becomes "Pro " with the trailing space kept.
        /// </summary>
        private Regex filterName = new Regex(@"\([^)]*\)");

        /// <summary>
        /// Builds a Product from store listing data, purchase data, or both. Prices arrive in
        /// micros, so 4990000 becomes 4.99. When only a purchase is given, the id comes from the
        /// purchase.
        /// </summary>
        private Product ToProduct(InAppBillingProduct product, InAppBillingPurchase purchase)
        {
            var p = product != null ? new Product
            {
                Id = product.ProductId,
                Name = filterName.Replace(product.Name, ""),
                Description = product.Description,
                Price = product.MicrosPrice / 1000000m,
                CurrencyCode = product.CurrencyCode,
                FormattedPrice = product.LocalizedPrice
            } : new Product();

            if (purchase != null)
            {
                if (p.Id == null)
                    p.Id = purchase.ProductId;
                p.TransactionDate = purchase.TransactionDateUtc;
                p.ReceiptId = purchase.Id;
                p.AutoRenewing = purchase.AutoRenewing;
            }
            
            return p;
        }

        /// <summary>
        /// First fetches the restorable products, which opens and closes its own connection and
        /// releases the gate. It then connects again and queries both in-app and subscription
        /// purchases. Products whose id matches any purchase replace the cached list. Connection
        /// and query errors are logged, not thrown, but a failure inside the initial product fetch
        /// propagates to the caller.
        /// </summary>
        public async Task RestorePurchase()
        {
            var restorableProducts = await GetAvailableProductsInternal(true);

            try
            {
                if (!await PerformConnection())
                {
                    throw new CantConnectException();
                }

                IEnumerable<InAppBillingPurchase> purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);
                IEnumerable<InAppBillingPurchase> subscriptionPurchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.Subscription);

                var resultPurchases = purchases.Concat(subscriptionPurchases);

                if (restorableProducts != null && resultPurchases != null)
                {
                    var result = restorableProducts.Where(p => resultPurchases.Any(rp => rp.ProductId == p.Id));

                    _settingsManager.SetObject(SubscriptionsKey, result.ToArray());
                    App.OnGlobalChangesApplied(EventArgs.Empty);
                }
            }
            catch (CantConnectException)
            {
                Analytics.TrackEvent(this, "restore.cantconnect");
            }
            catch (Exception ie)
            {
                Analytics.TrackException("restore.error", ie);
            }
            finally
            {
                await DisableConnection();
            }
        }

        /// <summary>
        /// An authenticated profile that is powered or holds a coupon for this app counts as
        /// subscribed. Otherwise the result depends on whether the local cache holds at least one
        /// product; a missing or empty cache gives false.
        /// </summary>
        public bool HasSubscription()
        {
            if (Workspace.Profile.IsAuthenticated)
            {
                if (Workspace.Profile.IsPowered || Workspace.Profile.HasCoupon(Workspace.AppNameId))
                    return true;
            }

            var purchases = _settingsManager.GetObject<Product[]>(SubscriptionsKey);
            if (purchases == null) return false;

            return purchases.Any();
        }

        /// <summary>
        /// Uses only the first cached product. Returns an empty string when there is no cache or no
        /// transaction date; otherwise it returns whole days elapsed, so 400.7 days gives "400".
        /// </summary>
        public string DaysSincePro()
        {
            var purchases = _settingsManager.GetObject<Product[]>(SubscriptionsKey);
            if (purchases == null || purchases.Length == 0) return string.Empty;

            var purchaseDate = purchases[0].TransactionDate;
            if (purchaseDate == null) return string.Empty;

            var days = (DateTime.UtcNow - purchases[0].TransactionDate)?.Days ?? 0;
            return days.ToString();
        }

        public override async Task<IList<Product>> GetAvailableProducts()
        {
            return await GetAvailableProductsInternal(false);
        }

        /// <summary>
        /// With isQuery true, the restore id list is queried instead of the sale list, and the
        /// lifetime in-app product is always added. Results are sorted by the length of the
        /// formatted price and then by its text, so "$9.99" comes before "$19.99", roughly matching
        /// numeric order. There is no catch block, so connection failures reach the caller after
        /// the connection is closed.
        /// </summary>
        public async Task<IList<Product>> GetAvailableProductsInternal(bool isQuery)
        {
            try
            {
                if (!await PerformConnection())
                {
                    throw new CantConnectException();
                }

                List<Product> products = new List<Product>();

                //subscriptions
                var sub = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.Subscription, isQuery ? RestoreSubscriptions : Subscriptions);
                    if (sub != null)
                    {
                        foreach (var p in sub)
                        {
                            var product = ToProduct(p, null);
                            products.Add(product);
                        }
                    }

                var iap = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.InAppPurchase, InAppPurchases);
                if (iap != null)
                {
                    foreach (var p in iap)
                    {
                        var product = ToProduct(p, null);
                        products.Add(product);
                    }
                }

                return products.OrderBy(t => t.FormattedPrice.Length).ThenBy(t => t.FormattedPrice).ToList();
            }
            finally
            {
                await DisableConnection();
            }
        }

        public override void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// The purchase is confirmed with the server only for an authenticated profile; without one
        /// it counts as successful. On success the cache is replaced with a single product built
        /// from the purchase and a global change is raised. On failure, null is returned and the
        /// cache is left untouched.
        /// </summary>
        private async Task<Product> Consume(Product product, InAppBillingPurchase purchase)
        {
            bool trackingResult;

            if (_workspace.Profile != null && _workspace.Profile.IsAuthenticated)
                trackingResult = await ConsumePurchase(product.Id, purchase.PurchaseToken, purchase.Payload, "YOUR_PAYMENT_SECRET");
            else
                trackingResult = true;


            Analytics.Purchase(this, product, trackingResult);
            if (trackingResult)
            {
                var p = ToProduct(null, purchase);
                _settingsManager.SetObject(SubscriptionsKey, new[] { p });
                App.OnGlobalChangesApplied(EventArgs.Empty);
                return p;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Consumes every owned in-app purchase, so one-time products can be bought again.
        /// Subscriptions are not touched.
        /// </summary>
        public async Task Reset()
        {
            try
            {
                if (!await PerformConnection())
                {
                    throw new CantConnectException();
                }

                var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);

                if (purchases != null)
                {
                    foreach (var iap in purchases)
                    {
                        await CrossInAppBilling.Current.ConsumePurchaseAsync(iap.Id, iap.PurchaseToken);
                    }
                }
            }
            finally
            {
                await DisableConnection();
            }
        }

        /// <summary>
        /// Ids containing ".lifetime" are bought as one-time in-app purchases; every other id is
        /// bought as a subscription.
        /// </summary>
        public override async Task<Product> Buy(Product product)
        {
            if (product.Id.Contains(".lifetime"))
                return await BuyInternal(product, ItemType.InAppPurchase);
            else
                return await BuyInternal(product, ItemType.Subscription);
        }

        /// <summary>
        /// When PurchaseAsync returns null, existing purchases of the same type are searched for
        /// this id. This covers an item that is already owned, which is then consumed as if just
        /// bought. If nothing matches, a failed purchase is logged and null is returned. Connection
        /// failures and billing errors are logged with the error type and rethrown, and a
        /// GeneralError also records the product in _productAwaiting. The connection is closed in
        /// every case.
        /// </summary>
        private async Task<Product> BuyInternal(Product product, ItemType type)
        {
            string id = product.Id;

            Analytics.StartCheckout(this, product);

            _productAwaiting = null;

            try
            {
                if (!await PerformConnection())
                {
                    throw new CantConnectException();
                }
                String payload = "apppayload";

                InAppBillingPurchase purchase = await CrossInAppBilling.Current.PurchaseAsync(id, type, payload);

                if (purchase == null)
                {
                    var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(type, null);

                    foreach (var p in purchases)
                    {
                        if (p.ProductId == id)
                        {
                            return await Consume(product, p);
                        }
                    }
                    Analytics.Purchase(this, product, false);

                    return null;
                }
                else
                {
                    return await Consume(product, purchase);
                }
            }
            catch (CantConnectException)
            {
                Analytics.TrackEvent(this, "purchase.cantconnect." + id, null, null);
                throw;
            }
            catch (InAppBillingPurchaseException e)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("type", string.Format("{0}", e.PurchaseError));
                Analytics.TrackException("purchase.error", e, false, dictionary);

                if (e.PurchaseError == PurchaseError.GeneralError)
                {
                    _productAwaiting = product;
                }
                throw;
            }
            finally
            {
                await DisableConnection();
            }
        }
    }
}
