/*
 * Builds the settings screen for the chord staff and ear games in code, binds it to the settings
 * view model from App.Locator, and stores the chosen game type on it. The constructor's order
 * matters: SetupUserInterface creates the controls, SetupSettings fills the clef picker, and
 * SetupBindings then binds the switch and picker, so each step needs the controls made before it.
 * The clef controls exist only for games other than ear practice; later steps check for null so
 * that variant skips them.
 */
using System.Linq;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
    public class CustomChordsStaffAndEarPageSettings : BasePage
    {
        Label clefsLabel;
        Picker pickerClefs;
        GameButton practiceButton;
        Label _libraryLabel;
        MultiPickerEntry _libraryEntry;
        Switch _practiceTypesSwitch;
        Label _practiceTypesLabel;

        private CustomChordsStaffAndEarSettingsViewModel ViewModel => BindingContext as CustomChordsStaffAndEarSettingsViewModel;

        public CustomChordsStaffAndEarPageSettings(GameType gameType)
        {
            // The game type stored here is what PracticeButtonTouchCommand later passes on when
            // navigating, and it also decides below whether the clef controls are built.
            BindingContext = App.Locator.CustomChordsStaffAndEarSettingsViewModel;
            Title = AppResources.ChordsSettingsLabel;
            ViewModel.CurrentGameType = gameType;

            SetupUserInterface();
            SetupSettings();
            SetupEventHandlers();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            var backgroundLayout = BuildLayoutWithBackgroundImage("background_image.png");
            Content = backgroundLayout;

            StackLayout container = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 15,
                Padding = new Thickness(0, 10, 0, 10),
                WidthRequest = 220
            };

            // The constraints centre the container using its current size, and the SizeChanged
            // handler re-runs layout whenever that size changes so the centring stays right.
            backgroundLayout.Children.Add(container,
                Constraint.RelativeToParent(p => (p.Width - container.Width) / 2),
                Constraint.RelativeToParent(p => (p.Height - container.Height) / 2));

            container.SizeChanged += (sender, e) =>
            {
                backgroundLayout.ForceLayout();
            };

            // Left null in ear practice, which is why SetupSettings and the picker binding check
            // for null.
            if (ViewModel.CurrentGameType != GameType.ChordsEarPractice)
            {
                clefsLabel = new Label
                {
                    TextColor = Color.White,
                    FontSize = FontService.Instance.GetFontSize(1.2f),
                };
                container.Children.Add(clefsLabel);

                pickerClefs = new Picker
                {
                    Title = AppResources.CleffLabel,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                container.Children.Add(pickerClefs);
            }

            _libraryLabel = new Label
            {
                Text = AppResources.library_label,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            container.Children.Add(_libraryLabel);

            _libraryEntry = new MultiPickerEntry();
            // Tapping the entry opens the chord libraries page; the selected library's name is
            // shown again in OnAppearing when the user returns.
            _libraryEntry.SetTapCommand(ViewModel.ChooseLibraryCommand);
            container.Children.Add(_libraryEntry);

            // The Star column gives the label the remaining width, while Auto keeps the switch at
            // its natural size on the right.
            Grid practiceTypesContainer = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width = GridLength.Star },
                    new ColumnDefinition{ Width = GridLength.Auto }
                },
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            _practiceTypesLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f),
                Text = Localization.GetString("practice_types_label"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            practiceTypesContainer.Children.Add(_practiceTypesLabel, 0, 0);

            _practiceTypesSwitch = new Switch();
            practiceTypesContainer.Children.Add(_practiceTypesSwitch, 1, 0);

            container.Children.Add(practiceTypesContainer);

            practiceButton = new GameButton
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = App.ScreenWidth * 0.4f,
                Text = AppResources.PracticeLabel
            };
            practiceButton.Button.BackgroundColor = Colors.MinorButtonColor;
            // This overrides the End alignment from the initializer, so the button ends up
            // centred.
            practiceButton.HorizontalOptions = LayoutOptions.Center;
            // Runs the view model command with no parameter, which navigates to the game page for
            // the stored game type.
            practiceButton.TouchEnded += (sender, e) => { ViewModel.PracticeButtonTouchCommand.Execute(null); };

            container.Children.Add(practiceButton);
        }

        void ResetContent()
        {
            SetupSettings(false);
            SetupEventHandlers();
        }

        /// <summary>
        /// Does nothing without the clef controls; the picker receives Clefs in its order, treble
        /// then bass, which the picker's selected index refers to.
        /// </summary>
        protected void SetupSettings(bool updateLanguage = true)
        {
            if (clefsLabel != null && pickerClefs != null)
            {
                clefsLabel.Text = AppResources.CleffLabel;
                ViewModel.Clefs.ForEach((i) => pickerClefs.Items.Add(i));
            }
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();

            // Both bindings are two-way: the switch writes PracticeTypes, and the picker writes
            // CurrentClef through GrandStaffToIndexConverter, values the game view model reads for
            // each new chord.
            _practiceTypesSwitch.SetBinding<CustomChordsStaffAndEarSettingsViewModel>(Switch.IsToggledProperty, vm => vm.PracticeTypes,
                BindingMode.TwoWay);
            pickerClefs?.SetBinding<CustomChordsStaffAndEarSettingsViewModel>(Picker.SelectedIndexProperty,
                vm => vm.CurrentClef,
                BindingMode.TwoWay,
                new GrandStaffToIndexConverter());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Drawer gestures are switched off while this page shows and turned back on in
            // OnDisappearing.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);

            // The selected library is looked up each time the page appears so the entry reflects a
            // choice made on the libraries page.
            var library = App.ChordsUserLibraries.Libraries.FirstOrDefault((item) => item.Id == App.ChordsUserLibraries.SelectedId);
            _libraryEntry.SetEntryValue(library.Name);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }
}
