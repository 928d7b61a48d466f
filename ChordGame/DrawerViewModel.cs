/*
 * Builds the menu list from login state and settings, pairing each localized text with an action.
 * UpdateMenuItems rebuilds the whole list when the view model is created, when a social login
 * status message arrives and after training mode is toggled, so texts such as the training on or
 * off label stay current.
 */
using System.Collections.ObjectModel;
using ChordGame.Services;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using Zendelix.Dialogs;
using Zendelix.Graphics;
using Zendelix.Helpers;
using Zendelix.Services;

namespace ChordGame
{
    // The Menu tab: user header and the menu entries.
    public class DrawerViewModel : BaseViewModel
    {
        /// <summary>
        /// This is the settings key of the training flag, read and flipped through
        /// ISettingsManager.
        /// </summary>
        const string TrainingModeKey = "training_mode_on";

        string _userName;
        ImageSource _userImageName;

        public DrawerViewModel(INavigationService navigationService) : base(navigationService)
        {
            // The delegate draws the user icon at 90 dp, converted to pixels, each time the image
            // source opens its stream.
            UserImageName = ImageSource.FromStream(() => Elements.User(ScreenHelper.DpToPx(90)).ToStream());
            // Login and logout messages rebuild the list, so the user name and the login or logout
            // entry follow the new state.
            MessagingCenter.Subscribe<object, bool>(this, MessagingCenterConstants.OnSocialLoginStatusChangedMessage, (s, e) => UpdateMenuItems());
            UpdateMenuItems();
        }

        public ObservableCollection<MenuItem> MenuItems { get; } = new ObservableCollection<MenuItem>();

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged();
            }
        }

        public ImageSource UserImageName
        {
            get { return _userImageName; }
            set
            {
                _userImageName = value;
                OnPropertyChanged();
            }
        }

        public string TrainingItemText
        {
            get
            {
                var on = Resolve<ISettingsManager>().GetObject<bool>(TrainingModeKey);
                return $"{AppResources.TrainingModeLabel}: {(on ? AppResources.OnLabel : AppResources.OffLabel)}";
            }
        }

        public void UpdateMenuItems()
        {
            var loggedIn = App.SocialLoggedStatus;
            UserName = loggedIn ? Workspace.Profile.UserName : AppResources.UserNameLabel;

            // Clearing and refilling keeps the same collection instance that the UI is bound to.
            MenuItems.Clear();
            Add(AppResources.SettingsLabel, () => NavigationService.NavigateTo(Locator.SettingsPage));
            Add(AppResources.ChooseInstrumentLabel, () => NavigationService.NavigateTo(Locator.ChooseInstrumentPage));
            Add(TrainingItemText, ToggleTrainingMode);
            Add(AppResources.pro_account, () => NavigationService.NavigateTo(Locator.ProAccountPage));
            // Exactly one of the logout and login entries is shown, chosen by the login state read
            // above.
            if (loggedIn)
            {
                Add(AppResources.LogoutLabel, () => DependencyService.Get<ISocialServices>().SignOut());
            }
            else
            {
                Add(AppResources.LoginLabel, () => NavigationService.NavigateTo(Locator.LoginPage));
            }
            Add(AppResources.share, () => App.Locator.LinkAndShareProvider.Share());
            Add(AppResources.rate, () => Workspace.Rate());
            Add(AppResources.send_feedback, async () => await SendFeedbackDialog.ShowDialog(this, Navigation));
            Add(AppResources.our_apps, () => NavigationService.NavigateTo(Locator.OtherProductsPage));
        }

        void Add(string text, System.Action action)
        {
            MenuItems.Add(new MenuItem { Text = text, OnItemTouched = action });
        }

        void ToggleTrainingMode()
        {
            var settings = Resolve<ISettingsManager>();
            // The stored flag is inverted, then the list is rebuilt so the item text shows the new
            // state.
            settings.SetObject(TrainingModeKey, !settings.GetObject<bool>(TrainingModeKey));
            UpdateMenuItems();
        }
    }
}
