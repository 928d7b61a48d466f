/*
 * Builds the interval quiz screen in one of two forms chosen by practice type: a staff view bound
 * to the view model's current notes for Intervals, or a centered play button for Ear. Both forms
 * put an interval selector in the footer. The constructor sets the game type and practice type
 * before SetupUserInterface runs, because that method branches on PracticeType. Handlers, the
 * timer binding and the "ResetInstrumentState" subscription are added in OnAppearing and removed
 * in OnDisappearing. Taps and selections are forwarded to view model commands, and the view
 * model's HighlightCorrectAnswer event sets the selector's highlighted item.
 */
using System;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
	public class IntervalsGamePage : GameBasePage
	{
		IntervalsGameViewModel ViewModel => BindingContext as IntervalsGameViewModel;
		StaffViewWrapper _staffViewWrapper;
		ItemSelector<AccidentalPosition, IntervalCell> _intervalSelector;
		PlayButton _playButton;
		protected RelativeLayout StaffViewWrapperLayout;

		public IntervalsGamePage(PracticeType practiceType)
		{
			// The ViewModel property casts BindingContext, so it is null until this assignment and
			// every later line depends on it.
			BindingContext = App.Locator.IntervalsGameViewModel;
			// Any practice type other than Intervals maps to EarIntervals here, but
			// SetupUserInterface only builds content for Intervals and Ear.
			ViewModel.CurrentGameType = (practiceType == PracticeType.Intervals) ? GameType.Intervals : GameType.EarIntervals;
			ViewModel.PracticeType = practiceType;
			SetupUserInterface ();
			SetupBindings ();
		}

		protected override void SetupUserInterface ()
		{
			base.SetupUserInterface ();

			StaffViewWrapperLayout = new RelativeLayout
			{
				IsClippedToBounds = true
			};

			if (ViewModel.PracticeType == PracticeType.Intervals)
			{
				_staffViewWrapper = new StaffViewWrapper();
				FirstContentLayout.Children.Add(
					StaffViewWrapperLayout,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.RelativeToParent(p => p.Height));
				// The wrapper is placed with constraints computed from sizes, so a size change
				// must re-run the parent's layout or the old position stays.
				StaffViewWrapperLayout.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
				StaffViewWrapperLayout.Children.Add(
					_staffViewWrapper,
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => (p.Height - _staffViewWrapper.Height) / 2),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.RelativeToParent(p => p.Height));
				
				// The staff's height feeds the y constraint above, so the layout is redone
				// whenever that height changes.
				_staffViewWrapper.SizeChanged += (sender, e) =>
					StaffViewWrapperLayout.ForceLayout();
			}
			else if (ViewModel.PracticeType == PracticeType.Ear) {
				_playButton = new PlayButton();
				FirstContentLayout.Children.Add (StaffViewWrapperLayout,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.RelativeToParent(p => p.Height));
				StaffViewWrapperLayout.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
				// Centered with a fixed 60 by 60 size; with a parent width of 320 and a measured
				// width of 60, x = (320 - 60) / 2 = 130. The SizeChanged handler below re-runs
				// this once the button's real size is known.
				StaffViewWrapperLayout.Children.Add (_playButton,
					Constraint.RelativeToParent (p => (p.Width - _playButton.Width) / 2),
					Constraint.RelativeToParent (p => (p.Height - _playButton.Height) / 2),
					Constraint.Constant (60),
					Constraint.Constant (60));
				_playButton.SizeChanged += (sender, e) => StaffViewWrapperLayout.ForceLayout ();
			}

			SetupFooter ();
		}

		void SetupFooter ()
		{
			_intervalSelector = new ItemSelector<AccidentalPosition, IntervalCell>
			{
				ColumnSpacing = 10,
				RowSpacing = 10,
				AutoCellHeight = true
			};

			SecondContentLayout.Children.Add(_intervalSelector,
									Constraint.Constant(0),
									Constraint.Constant(0),
									Constraint.RelativeToParent(p => p.Width),
									Constraint.RelativeToParent(p => p.Height));
		}

		void OnHighlightCorrectAnswer (object sender, ItemEventArgs<AccidentalPosition> e)
		{
			// Shows which interval was right by highlighting the item the view model reports.
			_intervalSelector.HighlightedItem = e.Item;
		}

		void IntervalSelected (AccidentalPosition interval)
		{
			ViewModel.IntervalButtonTouchCommand.Execute (interval);
		}

		void PlayPressed(object sender, System.EventArgs args)
		{
			ViewModel.PlayButtonTouchCommand.Execute(null);
		}

		protected override void SetupEventHandlers()
		{
			base.SetupEventHandlers();
			pauseButton.Tap += HandlePauseTap;
			menuResumeButton.Tap += HandleMenuResumeTap;
			_intervalSelector.ItemSelected += IntervalSelected;
			ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;
			// _playButton exists only in Ear mode, so the tap is wired only when it was created.
			if (_playButton != null) {
				_playButton.Tap += PlayPressed;
			}
		}

		protected override void RemoveEventHandlers()
		{
			base.RemoveEventHandlers();

			pauseButton.Tap -= HandlePauseTap;
			menuResumeButton.Tap -= HandleMenuResumeTap;
			_intervalSelector.ItemSelected -= IntervalSelected;
			ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;
			if (_playButton != null) {
				_playButton.Tap -= PlayPressed;
			}
		}

		void HandlePauseTap (object sender, EventArgs e)
		{
			ViewModel.PauseButtonTouchCommand.Execute (null);
			// Forces pauseLayout to lay out again after the pause command has run.
			pauseLayout.ForceLayout ();
		}

		void HandleMenuResumeTap (object sender, EventArgs e)
		{
			// Resume runs the same PauseButtonTouchCommand as the pause button.
			ViewModel.PauseButtonTouchCommand.Execute (null);
		}

		protected override void SetupBindings()
		{
			base.SetupBindings();
			// The staff wrapper exists only in Intervals mode, hence the null-conditional calls;
			// the selector is always created.
			_staffViewWrapper?
				.SetBinding<IntervalsGameViewModel>(StaffViewWrapper.SemitoneOctavesProperty, vm => vm.CurrentNotes);
			_staffViewWrapper?
				.SetBinding<IntervalsGameViewModel>(StaffViewWrapper.StaveModeProperty, vm => vm.StaveMode);
			_intervalSelector
				.SetBinding<IntervalsGameViewModel>(ItemSelector<AccidentalPosition, IntervalCell>.ItemsProperty, vm => vm.Intervals);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Handlers are attached here and detached in OnDisappearing, so each appearance adds
			// exactly one set.
			SetupEventHandlers();
			ViewModel.BindTimer();
			ResetInstrumentState();
			ViewModel.ResetGame();
			// Any sender posting "ResetInstrumentState" makes this page clear its instrument while
			// it is visible.
			MessagingCenter.Subscribe<object>(this, "ResetInstrumentState", s => ResetInstrumentState());
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			RemoveEventHandlers();
			ViewModel.UnbindTimer();
			// Unbinds and also pauses the timer, so time does not keep running while the page is
			// hidden.
			ViewModel.PauseTimer();
			MessagingCenter.Unsubscribe<object>(this, "ResetInstrumentState");
		}
	}
}
