/*
 * Builds the settings screen shown before a chord practice session. It has a library picker, a
 * practice-types switch that appears only for the CustomChord game type, and a practice button.
 * The constructor binds the page to the shared view model and stores the game type before it
 * builds the UI, because the layout branches on that type. Bindings are applied after the controls
 * exist. Each time the page appears, it shows the selected library's name and turns the drawer
 * gesture off. The gesture is turned back on when the page disappears.
 */
using System.Linq;
using ChordGame.Services;
using ChordGame.ViewModels;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class CustomChordSettingsPage : BasePage
    {
        GameButton _practiceButton;
        Label _libraryLabel;
        MultiPickerEntry _libraryEntry;
        Switch _practiceTypesSwitch;
        Label _practiceTypesLabel;

        /// <summary>
        /// The BindingContext is cast with `as`, so this is null whenever the context is of another
        /// type.
        /// </summary>
        CustomChordSettingsViewModel ViewModel => BindingContext as CustomChordSettingsViewModel;

        public CustomChordSettingsPage(GameType gameType)
        {
            BindingContext = App.Locator.CustomChordSettingsViewModel;
            Title = AppResources.ChordsSettingsLabel;
            // This has to be set before SetupUserInterface, because that method reads
            // CurrentGameType to decide whether to add the switch row.
            ViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            SetupEventHandlers();
            // This runs last because the binding targets _practiceTypesSwitch, which is created in
            // SetupUserInterface.
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            var backgroundLayout = BuildLayoutWithBackgroundImage();
            
            Content = backgroundLayout;

            var container = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 15,
                Padding = new Thickness(0, 10, 0, 10),
                WidthRequest = 220
            };
            
            // The container is centered by hand. For example, with a parent 400 wide and the
            // container at its requested 220, x = (400 − 220) / 2 = 90.
            backgroundLayout.Children.Add(container,
                Constraint.RelativeToParent(p => (p.Width - container.Width) / 2),
                Constraint.RelativeToParent(p => (p.Height - container.Height) / 2));

            // The relative constraints read the container's size only when layout runs, so any
            // size change forces a fresh layout to keep it centered.
            container.SizeChanged += (sender, e) => backgroundLayout.ForceLayout();

            _libraryLabel = new Label
            {
                Text = AppResources.library_label,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            container.Children.Add(_libraryLabel);

            _libraryEntry = new MultiPickerEntry();
            // A tap runs ChooseLibraryCommand. The entry's text is not set here but in
            // OnAppearing.
            _libraryEntry.SetTapCommand(ViewModel.ChooseLibraryCommand);
            container.Children.Add(_libraryEntry);

            // Only the CustomChord type gets this row; for every other type, _practiceTypesLabel
            // and _practiceTypesSwitch stay null.
            if (ViewModel.CurrentGameType == GameType.CustomChord)
            {
                // The star column gives the label whatever width is left, and the auto column
                // sizes to the switch.
                var practiceViewGrid = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition {Width = GridLength.Star},
                        new ColumnDefinition {Width = GridLength.Auto}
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
                practiceViewGrid.Children.Add(_practiceTypesLabel, 0, 0);

                _practiceTypesSwitch = new Switch();
                practiceViewGrid.Children.Add(_practiceTypesSwitch, 1, 0);

                container.Children.Add(practiceViewGrid);
            }

            _practiceButton = new GameButton
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = App.ScreenWidth * 0.4f,
                Text = AppResources.PracticeLabel
            };
            _practiceButton.Button.BackgroundColor = Colors.MinorButtonColor;
            // This replaces the End option set in the initializer above, so the button ends up
            // centered.
            _practiceButton.HorizontalOptions = LayoutOptions.Center;
            // The command runs with a null parameter, and its CanExecute is not consulted.
            _practiceButton.TouchEnded += (sender, e) => ViewModel.PracticeButtonTouchCommand.Execute(null);
            container.Children.Add(_practiceButton);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);
            // The selected library is looked up again on every appearance, so a choice made on
            // another page shows when the user comes back. If no library matches, this gives null,
            // and the entry is set to an empty string.
            var currentLibrary = App.ChordsUserLibraries.Libraries.FirstOrDefault(item => item.Id == App.ChordsUserLibraries.SelectedId);
            _libraryEntry.SetEntryValue(currentLibrary?.Name ?? string.Empty);
        }
        
        protected override void SetupBindings()
        {
            base.SetupBindings();
            // The null-conditional call skips the binding when no switch was built. TwoWay keeps
            // PracticeTypes and the toggle in step in both directions.
            _practiceTypesSwitch?.SetBinding(Switch.IsToggledProperty, nameof(ViewModel.PracticeTypes), BindingMode.TwoWay);
        }
        
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // This turns back on the drawer gesture that OnAppearing turned off.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }
}
