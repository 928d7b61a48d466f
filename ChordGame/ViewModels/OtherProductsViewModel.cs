/*
 * Shows a fixed list of two product entries, each with a localized name, an action that goes
 * through LinkAndShareProvider and a banner URL. The constructor builds the list, logs that the
 * screen opened and starts downloading the banners without awaiting. The downloads share one
 * WebClient and run one after another. ClickedActionCommand takes a row position, logs its id and
 * name, and runs its action.
 */
using System;
using System.IO;
using System.Net;
using ChordGame.Models;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Zendelix.Helper;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class OtherProductsViewModel : BaseViewModel
    {
        private Command<int> _clickedActionCommand;
        private ObservableCollection<OtherProductsItem> _products;
        private WebClient _webClient;

        public ObservableCollection<OtherProductsItem> Products
        {
            get { return _products; }
            set
            {
                _products = value;
                OnPropertyChanged();
            }
        }

        public Command<int> ClickedActionCommand
            => _clickedActionCommand ?? (_clickedActionCommand = new Command<int>(ExecuteClickedActionCommand));

        public OtherProductsViewModel()
        {
            // A single WebClient serves every banner download. The loop awaits each download
            // before starting the next, so only one request is in progress at a time.
            _webClient = new WebClient();

            var products = new ObservableCollection<OtherProductsItem>
            {
                new OtherProductsItem
                {
                    // The Ids match the list positions, which is the index ClickedActionCommand
                    // receives.
                    Id = 0,
                    Name = Localization.GetString("piano_companion"),
                    ClickedAction = () => App.Locator.LinkAndShareProvider.GoToPianoCompanion(),
                    ButtonText = Localization.GetString("details_label"),
                    BannerSourceUrl = "http://content.example/img/pianocompanion.png"
                },
                new OtherProductsItem
                {
                    Id = 1, Name = Localization.GetString("zendelix"),
                    ClickedAction = () => App.Locator.LinkAndShareProvider.GoToZendelix(),
                    ButtonText = Localization.GetString("details_label"),
                    BannerSourceUrl = "http://content.example/img/zendelix.png"
                }
            };

            Products = products;

            Analytics.TrackEvent(this, "other_apps_screen_opened");
            // This is an async void call, so the constructor returns before any banner arrives.
            StartLoadingBanners();
        }

        private async void StartLoadingBanners()
        {
            foreach (var product in Products)
            {
                byte[] data;
                // A failed download leaves that row's BannerSource null and its progress indicator
                // visible.
                try { data = await _webClient.DownloadDataTaskAsync(product.BannerSourceUrl); } catch (WebException) { continue; } // offline: no banner
                // Each call to the factory opens a new stream over the downloaded bytes.
                product.BannerSource = ImageSource.FromStream(() => new MemoryStream(data));
                product.ProgressVisible = false;
            }
        }


        private void ExecuteClickedActionCommand(int index)
        {
            // The index is a position in Products.
            var currentProduct = Products[index];
            Analytics.TrackEvent(this, "other_apps_item_clicked", new Dictionary<string, object>
            {
                {
                    "id", currentProduct.Id
                },
                {
                    "name", currentProduct.Name
                }
            });
            Products[index].ClickedAction?.Invoke();
        }
    }
}
