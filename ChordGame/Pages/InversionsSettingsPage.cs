/*
 * Builds the inversions game's settings screen: a library picker, a show-chord-name switch and a
 * practice button, stacked in a centred column over a background image. The constructor sets the
 * shared view model from App.Locator as binding context and stores the game type on it before
 * building any controls, because the picker and the practice button take their commands from that
 * view model. Only the switch is data-bound, two-way to ShowChordName. The library entry's text is
 * refilled each time the page appears, and the drawer gesture is turned off while the page is
 * shown.
 */
using System.Linq;
using GalaSoft.MvvmLight.Helpers;
using System.Linq.Expressions;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using ChordGame.ViewModels;

namespace ChordGame.Pages
{
    public class InversionsSettingsPage : BasePage
    {
        private Label _libraryLabel;
        private MultiPickerEntry _libraryEntry;
        private GameButton _practiceButton;
		Switch _showChordNameSwitch;
		Label _showChordNameLabel;

        /// <summary>
        /// Resolves to null whenever the binding context is anything other than an
        /// InversionsSettingsViewModel, so every use below depends on the constructor having set it
        /// first.
        /// </summary>
        private InversionsSettingsViewModel ViewModel => BindingContext as InversionsSettingsViewModel;

        public InversionsSettingsPage(GameType gameType)
        {
            // Must come before the next line and before SetupUserInterface, which reads ViewModel
            // for its commands.
            BindingContext = App.Locator.InversionsSettingsViewModel;
            Title = AppResources.SettingsLabel;
            ViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            // Runs after SetupUserInterface because the binding targets _showChordNameSwitch,
            // which only exists once the interface is built.
            SetupBindings();
        }

        #region SetupMethods
        protected override void SetupUserInterface()
        {
            var backgroundLayout = BuildLayoutWithBackgroundImage("background_image.png");
            Content = backgroundLayout;

            var container = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 15,
                Padding = new Thickness(0, 10, 0, 10),
                WidthRequest = 250
            };
            // The column is centred by hand, with x set to half the free width: a 400-wide parent
            // and a 250-wide column give x = 75, and y is worked out the same way.
            backgroundLayout.Children.Add(
                container,
                Constraint.RelativeToParent(p => (p.Width - container.Width) / 2),
                Constraint.RelativeToParent(p => (p.Height - container.Height) / 2));

            // The centring constraints read the container's own size, so each size change forces
            // the parent to work them out again.
            container.SizeChanged +=
                (sender, e) => { backgroundLayout.ForceLayout(); };

            _libraryLabel = new Label
            {
                Text = AppResources.library_label,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            container.Children.Add(_libraryLabel);

            _libraryEntry = new MultiPickerEntry();
            _libraryEntry.SetTapCommand(ViewModel.ChooseLibraryCommand);

            container.Children.Add(_libraryEntry);

			// The star column gives the label the leftover width, and the auto column sizes to the
			// switch, which keeps the switch at the right edge.
			var innerGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto }
				},
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			_showChordNameLabel = new Label
			{
				TextColor = Color.White,
				FontSize = FontService.Instance.GetFontSize(1.2f),
				Text = AppResources.ShowChordNameLabel,
                VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			innerGrid.Children.Add(_showChordNameLabel,0,0);
			_showChordNameSwitch = new Switch();
			innerGrid.Children.Add(_showChordNameSwitch, 1, 0);
			container.Children.Add(innerGrid);

			_practiceButton = new GameButton
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.End,
				WidthRequest = App.ScreenWidth * 0.4f,
				Text = AppResources.PracticeLabel
			};
			_practiceButton.Button.BackgroundColor = Colors.MinorButtonColor;
			// Replaces the End alignment set in the initializer, so the button ends up centred.
			_practiceButton.HorizontalOptions = LayoutOptions.Center;

            // Practice runs when a touch ends and passes no parameter to the command.
            _practiceButton.TouchEnded +=
                (sender, e) => { ViewModel.PracticeButtonTouchCommand.Execute(null); };
            container.Children.Add(_practiceButton);
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();
			_showChordNameSwitch.SetBinding<InversionsSettingsViewModel>(Switch.IsToggledProperty, vm => vm.ShowChordName, BindingMode.TwoWay);
        }
        #endregion

        #region LifecycleMethods
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // disable dragging from the left for the master detail page to show up
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);

            // Takes the first library whose Id equals SelectedId, read again on every appearance
            // so the entry shows the current selection.
            var selectedLibrary = App.ChordsUserLibraries.Libraries.FirstOrDefault(item => item.Id == App.ChordsUserLibraries.SelectedId);
            _libraryEntry.SetEntryValue(selectedLibrary.Name);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Turns the drawer gesture back on after OnAppearing turned it off, using the same
            // message name and sender and argument types so subscribers match.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
        #endregion LifecycleMethods
    }
}
