/*
 * Product holds one store item's details and, after a purchase, its receipt and date.
 * CantConnectException reports that the store cannot be reached. AbstractPaymentService declares
 * the store operations subclasses implement and gives them the server client, Workspace and
 * localization. ConsumePurchase forwards a purchase to the server through
 * ServiceClient.TrackPurchase.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Zendelix.Services;

namespace Zendelix.Engine.Services
{
    public class Product
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Numeric price used with CurrencyCode; FormattedPrice is the separate display text.
        /// </summary>
        public decimal Price { get; set; }
        public string CurrencyCode { get; set; }
        public string FormattedPrice { get; set; }
        public bool AutoRenewing { get; set; }
        public string ReceiptId { get; set; }
        public DateTime? TransactionDate { get; set; }
    }

    public class CantConnectException : Exception
    {
        /// <summary>
        /// The message is fixed and not localized.
        /// </summary>
        public CantConnectException() : base("Can't connect to the store.")
        {
        }
    }

    // Base of the store's purchase service: the platform lists and buys products, and a purchase of a signed-in
    // user is reported to the server.
    public abstract class AbstractPaymentService
    {
        protected readonly ServiceClient _serviceClient;
        protected readonly Workspace _workspace;
        protected readonly ILocalization _localization;

        protected AbstractPaymentService(ServiceClient serviceClient, Workspace workspace, ILocalization localization)
        {
            _serviceClient = serviceClient;
            _workspace = workspace;
            _localization = localization;
        }

        /// <summary>
        /// Exposes the same instance as the protected field.
        /// </summary>
        protected Workspace Workspace => _workspace;

        public abstract Task<IList<Product>> GetAvailableProducts();

        public abstract Task<Product> Buy(Product product);

        /// <summary>
        /// Receives an Android activity result (request code, result code, intent) for the subclass
        /// to handle.
        /// </summary>
        public abstract void HandleActivityResult(int requestCode, Result resultCode, Intent data);

        protected Task<bool> ConsumePurchase(string productId, string purchaseToken, string payload, string secret)
        {
            // Returns the server's answer as-is; there is no retry or local record here.
            return _serviceClient.TrackPurchase(productId, purchaseToken, payload, secret);
        }
    }
}
