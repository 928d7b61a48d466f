/*
 * Builds the settings screen shown before a custom scale game starts, and picks which controls to
 * create from the game type stored on the shared view model. The constructor fills the view model
 * and game type first, then creates the controls, fills the clef picker, attaches event handlers
 * and sets up bindings. The clef label and picker exist only for the staff variant, and the
 * practice-types switch exists only for the two custom scale types; the null checks later in the
 * file rely on this. While the page is visible it turns off the drawer gesture, and it turns it
 * back on when the page closes.
 */
using System.Linq;
using ChordGame.Helpers;
using ChordGame.ViewModels;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class CustomScaleSettingsPage : BasePage
    {
        GameButton _practiceButton;
        Label clefsLabel;
        Picker pickerClefs;
        Label _libraryLabel;
        MultiPickerEntry _libraryEntry;
        Switch _practiceTypesSwitch;
        Label _practiceTypesLabel;

        /// <summary>
        /// Yields null if the binding context is any other type; every member below dereferences
        /// it, so the constructor must assign the context before anything else.
        /// </summary>
        private CustomScaleSettingsViewModel ViewModel => BindingContext as CustomScaleSettingsViewModel;

        public CustomScaleSettingsPage(GameType gameType)
        {
            BindingContext = App.Locator.CustomScaleSettingsViewModel;
            Title = AppResources.ScalesSettingsLabel;
            // Must come before SetupUserInterface, which reads CurrentGameType to decide which
            // controls to create.
            App.Locator.CustomScaleSettingsViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            SetupSettings();
            SetupEventHandlers();
            // SetupSettings runs first so the picker items are filled before SelectedIndex is
            // bound; otherwise the bound index would point into an empty list.
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            var backgroundLayout = BuildLayoutWithBackgroundImage("background_image.png");
            Content = backgroundLayout;

            var container = new StackLayout() { Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Spacing = 15, Padding = new Thickness(0, 10, 0, 10), WidthRequest = 220 };
            // Centers the container, e.g. parent width 400 and container width 220 give x = (400 −
            // 220) / 2 = 90.
            backgroundLayout.Children.Add(container, Constraint.RelativeToParent(p => (p.Width - container.Width) / 2),
               Constraint.RelativeToParent(p => (p.Height - container.Height) / 2));
            // The relative constraints read container.Width and container.Height, so layout is
            // forced again whenever the container's size changes, keeping it centered.
            container.SizeChanged += (sender, e) => { backgroundLayout.ForceLayout(); };
            // For other game types clefsLabel and pickerClefs stay null, which SetupSettings and
            // SetupBindings check for.
            if (ViewModel.CurrentGameType == GameType.CustomScaleStaff)
            {
                clefsLabel = new Label() { TextColor = Color.White, FontSize = FontService.Instance.GetFontSize(1.2f)};
                container.Children.Add(clefsLabel);
                pickerClefs = new Picker() { Title = AppResources.CleffLabel, VerticalOptions = LayoutOptions.CenterAndExpand };
                container.Children.Add(pickerClefs);
            }

            _libraryLabel = new Label() { Text=AppResources.library_label, TextColor = Color.White, FontSize = FontService.Instance.GetFontSize(1.2f) };
            container.Children.Add(_libraryLabel);
            _libraryEntry = new MultiPickerEntry();
            // Tapping the entry runs the view model's library command; the page only shows the
            // resulting name.
            _libraryEntry.SetTapCommand(ViewModel.ChooseLibraryCommand);
            container.Children.Add(_libraryEntry);

            // The switch is left null for other game types, so its binding in SetupBindings uses a
            // null-conditional call.
            if(ViewModel.CurrentGameType == GameType.CustomScale || ViewModel.CurrentGameType == GameType.CustomScaleStaff)
            {
                var practiceTypesGrid = new Grid()
                {
                    ColumnDefinitions = new ColumnDefinitionCollection()
                    {
                        new ColumnDefinition
                        {
                            // The label column takes the remaining width and the switch column is
                            // sized to its content.
                            Width = GridLength.Star
                        },
                        new ColumnDefinition
                        {
                            Width = GridLength.Auto
                        }
                    },
                    HorizontalOptions = LayoutOptions.FillAndExpand

                };
                _practiceTypesLabel = new Label() { TextColor = Color.White, FontSize = FontService.Instance.GetFontSize(1.2f), Text = Localization.GetString("practice_types_label"), VerticalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.StartAndExpand };
                practiceTypesGrid.Children.Add(_practiceTypesLabel, 0,0);
                _practiceTypesSwitch = new Switch();
                practiceTypesGrid.Children.Add(_practiceTypesSwitch, 1, 0);
                container.Children.Add(practiceTypesGrid);
            }

            _practiceButton = new GameButton()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = App.ScreenWidth * 0.4f,
                Text = AppResources.PracticeLabel
            };
            _practiceButton.Button.BackgroundColor = Colors.MinorButtonColor;
            // Replaces the End alignment set in the initializer above.
            _practiceButton.HorizontalOptions = LayoutOptions.Center;

            _practiceButton.TouchEnded += (sender, e) =>
            {
                ViewModel.PracticeButtonTouchCommand.Execute(null);
            };
            container.Children.Add(_practiceButton);
        }

        private void SetupSettings()
        {
            // Both controls are non-null only for CustomScaleStaff.
            if (clefsLabel != null && pickerClefs != null)
            {
                clefsLabel.Text = AppResources.CleffLabel;
                ViewModel.Clefs.ForEach(i => pickerClefs.Items.Add(i));
            }
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();
            // The converter maps CurrentClef to and from a picker index in both directions.
            pickerClefs?.SetBinding(Picker.SelectedIndexProperty, nameof(ViewModel.CurrentClef), BindingMode.TwoWay, new GrandStaffToIndexConverter());
            _practiceTypesSwitch?.SetBinding(Switch.IsToggledProperty, nameof(ViewModel.PracticeTypes), BindingMode.TwoWay);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Sends false here and true in OnDisappearing, so subscribers to
            // "OnDrawerGestureStateChange" disable the drawer gesture only while this page is
            // shown.
            MessagingCenter.Send(this as object, "OnDrawerGestureStateChange", false);
            // Runs on every appearance, so the entry shows the name of whichever library matches
            // SelectedId at that moment.
            var library = App.ScaleUserLibraries.Libraries.FirstOrDefault(item => item.Id == App.ScaleUserLibraries.SelectedId);
            _libraryEntry.SetEntryValue(library.Name);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Send(this as object, "OnDrawerGestureStateChange", true);
        }
    }
}
