/*
 * Shows whether the user has a subscription and offers products to buy or restore. IsPro is read
 * from PaymentService on construction, on each GlobalChangesApplied event, and after every buy or
 * restore attempt. Changing IsPro also raises a change for CurrentPlanText. LoadProducts replaces
 * the Products contents with the service's list. Load and buy failures are logged to analytics and
 * shown as a toast.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ChordGame.Services;
using Xamarin.Forms;
using Zendelix.Engine.Services;
using Zendelix.Helper;

namespace ChordGame.ViewModels
{
    public class ProAccountViewModel : BaseViewModel
    {
        bool _isPro;
        Command _buyCommand;
        Command _restoreCommand;

        public ProAccountViewModel()
        {
            Title = AppResources.pro_account;
            App.GlobalChangesApplied += (sender, e) => UpdatePlan();
            UpdatePlan();
        }

        public ObservableCollection<Product> Products { get; } = new ObservableCollection<Product>();

        public bool IsPro
        {
            get { return _isPro; }
            set
            {
                _isPro = value;
                OnPropertyChanged();
                // CurrentPlanText is computed from IsPro, so its binding is notified at the same
                // time.
                OnPropertyChanged(nameof(CurrentPlanText));
            }
        }

        public string CurrentPlanText => $"{AppResources.current_plan}: {(IsPro ? AppResources.pro_plan : AppResources.free_plan)}";

        /// <summary>
        /// The command parameter is cast to Product before the purchase.
        /// </summary>
        public Command BuyCommand => _buyCommand ?? (_buyCommand = new Command(async product => await Buy((Product)product)));

        public Command RestoreCommand => _restoreCommand ?? (_restoreCommand = new Command(async () => await Restore()));

        /// <summary>
        /// The service is resolved again on each access.
        /// </summary>
        PaymentService PaymentService => Resolve<PaymentService>();

        public async Task LoadProducts()
        {
            try
            {
                var products = await PaymentService.GetAvailableProducts();
                // The list is cleared only after the products arrive, so a failed load keeps the
                // previous entries.
                Products.Clear();
                foreach (var product in products)
                {
                    Products.Add(product);
                }
            }
            catch (Exception ex)
            {
                Analytics.TrackException("ProAccount.LoadProducts", ex);
                Workspace.ShowToast("cant_retrieve_products");
            }
        }

        async Task Buy(Product product)
        {
            try
            {
                // A null purchase result counts as a failure and shows the same toast as an
                // exception.
                if (await PaymentService.Buy(product) == null)
                {
                    Workspace.ShowToast("unable_to_process_purchase");
                }
            }
            catch (Exception ex)
            {
                Analytics.TrackException("ProAccount.Buy", ex);
                Workspace.ShowToast("unable_to_process_purchase");
            }
            // This runs after both success and failure, so IsPro always reflects the service's
            // state at that point.
            UpdatePlan();
        }

        async Task Restore()
        {
            await PaymentService.RestorePurchase();
            UpdatePlan();
        }

        void UpdatePlan()
        {
            IsPro = PaymentService.HasSubscription();
        }
    }
}
