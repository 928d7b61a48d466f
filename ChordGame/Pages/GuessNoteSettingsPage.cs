/*
 * Builds the settings screen shown before a note practice game and ties its pickers to
 * GuessNoteSettingsViewModel. The constructor must set the binding context and game type first,
 * because SetupUserInterface reads the game type to decide whether the display-mode and clef rows
 * are added to the stack. SetupSettings then fills the picker items, and SetupBindings binds each
 * picker's selected index two-way to a view model property through a converter. The practice
 * button checks that the start octave is not above the end octave before running the view model's
 * practice command. While the page is visible, a messaging-center flag disables the drawer
 * gesture.
 */
using System.Linq;
using ChordGame.ViewModels;
using Microsoft.Practices.ServiceLocation;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class GuessNoteSettingsPage : BasePage
    {
        #region UI elements

        Label _startOctaveLabel;
        Label _endOctaveLabel;
        Label _cleffLabel;
        Picker _startOctavePicker;
        Picker _endOctavePicker;
        Picker _cleffPicker;
        GameButton _practiceButton;
        MultiPickerEntry _notesEntry;
        Label _noteLabel;
        Label _noteDisplayModeLabel;
        Picker _noteDisplayModePicker;
        #endregion

        #region Constructor

        /// <summary>
        /// Reads the binding context on every access, so it returns null until the constructor
        /// assigns BindingContext.
        /// </summary>
        private GuessNoteSettingsViewModel ViewModel
        {
            get { return BindingContext as GuessNoteSettingsViewModel; }
        }

        public GuessNoteSettingsPage(GameType gameType)
        {
            // Must come before the GameType assignment and the setup calls, all of which reach the
            // view model through ViewModel.
            BindingContext = App.Locator.GuessNoteSettingsViewModel;
            ViewModel.GameType = gameType;
            Title = AppResources.GuessNoteSettingsLabel;

            SetupUserInterface();
            SetupSettings();
            SetupEventHandlers();
            SetupBindings();
        }

        #endregion

        #region Setup

        protected override void SetupUserInterface()
        {
			// The scroll view below is placed on this layout with constraints: x 0, y at 5% of the
			// parent height, full width, and 90% of the height, leaving 5% margins above and
			// below.
			var layout = BuildLayoutWithBackgroundImage("background_image.png");

            Content = layout;

            StackLayout stackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                Spacing = 5,
            };

            ScrollView scrollView = new ScrollView
            {
                Content = stackLayout,
                Orientation = ScrollOrientation.Vertical
            };
            layout.Children.Add(scrollView, Constraint.Constant(0), Constraint.RelativeToParent(p => p.Height * 0.05f), Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToParent(p => p.Height * 0.9f));

            // The display-mode and clef controls are always created, even when the game type keeps
            // them out of the stack, so SetupSettings and SetupBindings can use them without null
            // checks.
            _noteDisplayModeLabel = new Label
            {
                TextColor = Xamarin.Forms.Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            _noteDisplayModePicker = new Picker
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Only the sing-or-play practice game shows a note display mode choice.
            if (ViewModel.GameType == GameType.SingOrPlayPractice)
            {
                stackLayout.Children.Add(_noteDisplayModeLabel);
                stackLayout.Children.Add(_noteDisplayModePicker);
            }

            _cleffLabel = new Label
            {
                TextColor = Xamarin.Forms.Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            _cleffPicker = new Picker
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The clef row is offered for both guess-note and sing-or-play practice, and its
            // visibility is further bound to the display mode in SetupBindings.
            if (ViewModel.GameType == GameType.GuessNotePractice || ViewModel.GameType == GameType.SingOrPlayPractice)
            {
                stackLayout.Children.Add(_cleffLabel);
                stackLayout.Children.Add(_cleffPicker);
            }

            _startOctaveLabel = new Label
            {
                TextColor = Xamarin.Forms.Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            stackLayout.Children.Add(_startOctaveLabel);
            _startOctavePicker = new Picker
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            stackLayout.Children.Add(_startOctavePicker);

            _endOctaveLabel = new Label
            {
                TextColor = Xamarin.Forms.Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            stackLayout.Children.Add(_endOctaveLabel);
            _endOctavePicker = new Picker
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            stackLayout.Children.Add(_endOctavePicker);

            _noteLabel = new Label
            {
                TextColor = Xamarin.Forms.Color.White,
                Text = AppResources.NotesLabel,
                FontSize = FontService.Instance.GetFontSize(1.2f)
            };
            stackLayout.Children.Add(_noteLabel);
            _notesEntry = new MultiPickerEntry();
            // Tapping the entry runs the view model's note chooser command, and the entry's text
            // is refreshed in OnAppearing.
            _notesEntry.SetTapCommand(ViewModel.ChooseNotesCommand);
            stackLayout.Children.Add(_notesEntry);

            _practiceButton = new GameButton
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = App.ScreenWidth * 0.4f,
                Text = AppResources.PracticeLabel,
                Margin = new Thickness(0f, 10, 0, 0),
            };
            _practiceButton.Button.BackgroundColor = Colors.MinorButtonColor;
            _practiceButton.HorizontalOptions = LayoutOptions.Center;
            // Guards against an inverted range. For example, start octave 5 and end octave 3 shows
            // the octave error alert and does not start practice, while 3 to 3 or 3 to 5 runs the
            // command.
            _practiceButton.TouchEnded += (sender, e) =>
            {
				if (ViewModel.CurrentStartOctave > ViewModel.CurrentEndOctave)
				{
					DisplayAlert(string.Empty, AppResources.OctaveErrorLabel, AppResources.OkLabel);
				}
				else { ViewModel.PracticeButtonTouchCommand.Execute(null); }
            };
            stackLayout.Children.Add(_practiceButton);

        }

        private void ResetContent()
        {
            SetupSettings();
            SetupEventHandlers();
        }

        protected void SetupSettings()
        {
            _startOctaveLabel.Text = AppResources.StartOctaveLabel;
            _endOctaveLabel.Text = AppResources.EndOctaveLabel;
            _cleffLabel.Text = AppResources.CleffLabel;
            _noteDisplayModeLabel.Text = AppResources.NoteDisplayModeLabel;

            // Items are appended to whatever the pickers already hold, so each call adds one more
            // full set of entries.
            ViewModel.Octaves.ForEach(i => _startOctavePicker.Items.Add(i));
            ViewModel.Octaves.ForEach(i => _endOctavePicker.Items.Add(i));
            ViewModel.Clefs.ForEach(i => _cleffPicker.Items.Add(i));
            ViewModel.NoteDisplayModes.ForEach(i => _noteDisplayModePicker.Items.Add(i));
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();

            // Runs after SetupSettings has filled the pickers, so the index pushed from the view
            // model has items to point at. The converters map between a picker index and the view
            // model's value.
            _startOctavePicker?.SetBinding<GuessNoteSettingsViewModel>(Picker.SelectedIndexProperty, vm => vm.CurrentStartOctave, BindingMode.TwoWay, new OctavePickerIndexToOctaveConverter());
            _endOctavePicker?.SetBinding<GuessNoteSettingsViewModel>(Picker.SelectedIndexProperty, vm => vm.CurrentEndOctave, BindingMode.TwoWay, new OctavePickerIndexToOctaveConverter());
            _cleffPicker?.SetBinding<GuessNoteSettingsViewModel>(Picker.SelectedIndexProperty, vm => vm.CurrentClefType, BindingMode.TwoWay, new GrandStaffToIndexConverter());
            _noteDisplayModePicker?.SetBinding<GuessNoteSettingsViewModel>(Picker.SelectedIndexProperty, vm => vm.CurrentNoteDisplayMode, BindingMode.TwoWay, new NoteDisplayModeToIndexConverter());
            
			// Clef label and picker visibility follow CurrentNoteDisplayMode through a converter,
			// so changing the display mode can hide or show the clef row.
			_cleffLabel?.SetBinding<GuessNoteSettingsViewModel>(Label.IsVisibleProperty, vm => vm.CurrentNoteDisplayMode, BindingMode.Default, new NoteDisplayModeToVisibilityConverter());
			_cleffPicker?.SetBinding<GuessNoteSettingsViewModel>(Picker.IsVisibleProperty, vm => vm.CurrentNoteDisplayMode, BindingMode.Default, new NoteDisplayModeToVisibilityConverter());
        }

        #endregion

        protected override void OnAppearing()
        {
			base.OnAppearing();
			// Sends false while the page is visible and true again in OnDisappearing, so the two
			// overrides must stay paired.
			MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);
			var vm = ServiceLocator.Current.GetInstance<GuessNoteGameViewModel>();
			// The note selection is read from the game view model, not the settings view model,
			// and is refreshed on every appearance. If every semitone is selected (the count
			// equals Semitone.Values.Length), the All label is shown; otherwise names are
			// comma-joined, e.g. three notes give "C,E,G".
			_notesEntry.SetEntryValue(vm.Notes.Count == Semitone.Values.Length ? AppResources.AllLabel : string.Join(",", vm.Notes.Select(n => n.Name)));
        }

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }
}
