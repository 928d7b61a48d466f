/*
 * Builds the settings screen for the intervals game: clef and order pickers bound two-way to
 * IntervalsSettingsViewModel, two tap-to-choose entries for the note and interval pools, and a
 * practice button. The constructor must set the binding context first, because building the UI
 * reads commands from ViewModel. Picker items are added before the bindings are set, so the bound
 * selected index has items to point at. On each appearance the page rewrites the pool summaries
 * from IntervalsGameViewModel, and it turns the drawer gesture off while shown and back on when
 * left.
 */
using Xamarin.Forms;
using Zendelix.Services;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Linq;

namespace ChordGame
{
    public class IntervalsSettingsPage : BasePage
    {
        #region UI Values
        Label _clefsLabel;
		Label _orderLabel;
        Picker _pickerClefs;
		Picker _pickerOrder;

        MultiPickerEntry _notesEntry;
        Label _noteLabel;

        MultiPickerEntry _intervalsEntry;
        Label _intervalsLabel;

        GameButton _practiceButton;
		PracticeType _pt;

		#endregion

		/// <summary>
		/// Returns null when the binding context is not an IntervalsSettingsViewModel.
		/// </summary>
		IntervalsSettingsViewModel ViewModel 
        {
            get { return BindingContext as IntervalsSettingsViewModel; }
        }

		public IntervalsSettingsPage (PracticeType practiceType)
		{
            BindingContext = App.Locator.IntervalsSettingsViewModel;
            // The practice type is kept on the view model, which passes it on when navigating to
            // the game page.
            ViewModel.PracticeType = practiceType;
            Title = AppResources.IntervalsSettingsLabel;

            SetupUserInterface();
            SetupSettings();
            SetupEventHandlers();
            SetupBindings();
		}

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
                Padding = new Thickness(0,10, 0,10),
                WidthRequest = 220,
            };

            // The constraints centre the container using its own size. For example, with a parent
            // 400 wide and a container 220 wide, x is (400 - 220) / 2 = 90.
            backgroundLayout.Children.Add(container, Constraint.RelativeToParent(p => (p.Width - container.Width)/2),
                                                  Constraint.RelativeToParent(p => (p.Height - container.Height)/2));

            // The container's width and height are only known after it is measured, so the
            // centring constraints are re-run whenever its size changes.
            container.SizeChanged += (sender, e) =>
            {
                backgroundLayout.ForceLayout();
            };

            _clefsLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f),
            };
			container.Children.Add(_clefsLabel);
			
            _pickerClefs = new Picker
            {
				Title = AppResources.CleffLabel,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
            container.Children.Add(_pickerClefs);

            _orderLabel = new Label
			{
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f),
			};
			container.Children.Add(_orderLabel);

            _pickerOrder = new Picker
			{
				Title = AppResources.OrderLabel,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			container.Children.Add(_pickerOrder);

            _noteLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f),
                Text = AppResources.NotesLabel,
            };
            container.Children.Add(_noteLabel);

            _notesEntry = new MultiPickerEntry();
            _notesEntry.SetTapCommand(ViewModel.ChooseNotesCommand);
            container.Children.Add(_notesEntry);

            _intervalsLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f),
                Text = AppResources.IntervalsLabel,
            };
            container.Children.Add(_intervalsLabel);

            _intervalsEntry = new MultiPickerEntry();
            _intervalsEntry.SetTapCommand(ViewModel.ChooseIntervalsCommand);
            container.Children.Add(_intervalsEntry);

			// The width is 40% of the screen width. The End alignment set here is replaced by
			// Center just below.
			_practiceButton = new GameButton
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = App.ScreenWidth * 0.4f,
				Text = AppResources.PracticeLabel,
			};
			_practiceButton.Button.BackgroundColor = Colors.MinorButtonColor;
            _practiceButton.HorizontalOptions = LayoutOptions.Center;

			// Runs the view model's practice command with no parameter when the touch ends.
			_practiceButton.TouchEnded += (object sender, EventArgs e) =>
			{
				ViewModel.PracticeButtonTouchCommand.Execute(null);
            };
            container.Children.Add(_practiceButton);
		}

        void ResetContent()
		{
            SetupSettings(false);
            SetupEventHandlers();
		}

        void SetupSettings(bool updateLanguage = true)
        {
            _clefsLabel.Text = AppResources.CleffLabel;
            _orderLabel.Text = AppResources.OrderLabel;

            // Items are added in the view model's list order, so picker index 0 is the first label
            // in Clefs or Orders.
            ViewModel.Clefs.ForEach(i => _pickerClefs.Items.Add(i));
            ViewModel.Orders.ForEach(i => _pickerOrder.Items.Add(i));
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();
            // The converters turn the picker's selected index into the enum values on the view
            // model and back.
            _pickerClefs?.SetBinding<IntervalsSettingsViewModel>(Picker.SelectedIndexProperty, vm => vm.CurrentClef,
                BindingMode.TwoWay,
                converter: new GrandStaffToIndexConverter());
			_pickerOrder?.SetBinding<IntervalsSettingsViewModel>(Picker.SelectedIndexProperty, vm => vm.CurrentIntervalType,
				BindingMode.TwoWay,
				converter: new OrderToIndexConverter());
        }


		protected override void OnAppearing()
		{
			base.OnAppearing();
            // Sends false while this page shows and true when it goes away, so the drawer gesture
            // is off only on this screen.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);

            var vm = ServiceLocator.Current.GetInstance<IntervalsGameViewModel>();
            // Shows the All label when the chosen count equals the number of Semitone values.
            // Otherwise it joins the note names with ", ", so two chosen notes give their two
            // names separated by a comma.
            _notesEntry.SetEntryValue(vm.Notes.Count == Semitone.Values.Length ? AppResources.AllLabel : String.Join(", ", vm.Notes.Select(n => n.Name)));
            // This works the same way for intervals, compared against the full list count from
            // NoteService and named through ToIntervalName.
            _intervalsEntry.SetEntryValue(vm.Intervals.Count == NoteService.ListIntervals().Count ? AppResources.AllLabel : String.Join(", ", vm.Intervals.Select(n => NoteService.ToIntervalName(n))));
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
		}
	}
}
