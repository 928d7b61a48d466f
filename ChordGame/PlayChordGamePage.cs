/*
 * Builds a screen where the player must play a named chord. App.CurrentInstrument picks a
 * toggle-key piano when it is Piano and a guitar fret editor otherwise. The footer shows the
 * target chord, the chord actually played and, for piano only, the incorrect notes. Piano input
 * reaches the view model continuously through NotesChanged. Guitar input is submitted only when
 * Done is tapped, which passes the editor's notes to CheckGuitarChord. Whichever of
 * pianoViewWrapper and instrumentEditorWrapper is non-null decides which handlers and bindings are
 * attached, so SetupInstrument must run first.
 */
using System;
using System.Timers;
using Xamarin.Forms;

namespace ChordGame
{
	public sealed class PlayChordGamePage : GameBasePage
	{
		private PlayCustomChordGameViewModel ViewModel => BindingContext as PlayCustomChordGameViewModel;

		GameButton currentChordGameButton;
		GameButton _doneGuitarButton;
		ColoredLabel _incorrectNotesLabel;
		ColoredLabel _playedChordLabel;

		public PlayChordGamePage ()
		{
			BindingContext = App.Locator.PlayCustomChordGameViewModel;
			ViewModel.CurrentGameType = GameType.PlayChord;
			SetupUserInterface ();
			SetupBindings ();
		}

		protected override void SetupUserInterface ()
		{
			base.SetupUserInterface ();

			SetupInstrument ();
			SetupFooter ();
		}

		void SetupInstrument()
		{
			// The first row takes the remaining space and the second sizes to its content.
			MainContentGrid.RowDefinitions = new RowDefinitionCollection
			{
				new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
				new RowDefinition { Height = GridLength.Auto }
			};
			
			if (App.CurrentInstrument == Instrument.Piano)
			{
				// The unused wrapper is nulled so the null checks in SetupEventHandlers and
				// SetupBindings pick the piano path.
				instrumentEditorWrapper = null;
				pianoViewWrapper = new PianoViewWrapper
				{
					IsToggleKeyMode = true,
					ScrollEnabled = true,
					IsAutoScroll = false
				};
				// No height constraint is given, so the piano keeps its own height and is centered
				// vertically; SizeChanged re-runs that centering.
				FirstContentLayout.Children.Add(pianoViewWrapper,
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => (p.Height - pianoViewWrapper.Height) / 2),
					Constraint.RelativeToParent(p => p.Width));
				pianoViewWrapper.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
			}
			else
			{
				pianoViewWrapper = null;
				// The editor takes the string count and tuning notes of the selected tuning
				// library and shows six frets.
				instrumentEditorWrapper = new InstrumentEditorWrapper("Guitar",
					App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings,
					App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray())
				{
					FretsToShowCount = 6
				};
				
				FirstContentLayout.Children.Add(instrumentEditorWrapper,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.RelativeToParent(p => p.Height));
			}

			
		}

		void SetupFooter ()
		{
			// Uses three auto rows: the played chord in row 0, incorrect notes in row 1 (piano
			// only), and the target chord button with an optional Done button in row 2.
			var settingsGrid = new Grid()
			{
				ColumnDefinitions = new ColumnDefinitionCollection()
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
					new ColumnDefinition { Width = GridLength.Auto }
				},
				RowDefinitions = new RowDefinitionCollection()
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				},
				RowSpacing = 10,
				ColumnSpacing = 10,
				Padding = 10,
			};
			
			// In landscape the grid is centered vertically (parent 400, grid 250 gives y = 75); in
			// portrait it sits at the top.
			SecondContentLayout.Children.Add(settingsGrid,
									Constraint.Constant(0),
									Constraint.RelativeToParent(p => IsLandscape ? (p.Height - settingsGrid.Height) / 2 : 0),
									Constraint.RelativeToParent(p => p.Width));
			settingsGrid.SizeChanged += (sender, e) => SecondContentLayout.ForceLayout();

			
			_playedChordLabel = new ColoredLabel
			{
				FontSize = FontService.Instance.GetFontSize(1.5f),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Colors.MajorButtonColor,
				HeightRequest = App.ScreenHeight * 0.05f
			};
			// Spans both columns of row 0, since the arguments are left, right, top and bottom.
			settingsGrid.Children.Add(_playedChordLabel, 0, 2, 0, 1);

			if (App.CurrentInstrument == Instrument.Piano)
			{
				_incorrectNotesLabel = new ColoredLabel
				{
					FontSize = FontService.Instance.GetFontSize(1.5f),
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					TextColor = Colors.MajorButtonColor,
					HeightRequest = App.ScreenHeight * 0.1f
				};
				// Spans both columns of row 1; only piano mode has this label.
				settingsGrid.Children.Add(_incorrectNotesLabel, 0, 2, 1, 2);
			}

			currentChordGameButton = new GameButton
			{
				BackgroundColor = Colors.MinorButtonColor,
				HeightRequest = App.ScreenHeight * 0.05f
			};
			// Takes only the star column, leaving the auto column for the guitar Done button.
			settingsGrid.Children.Add(currentChordGameButton, 0, 1, 2, 3);

			if (App.CurrentInstrument == Instrument.Guitar) {
				_doneGuitarButton = new GameButton
				{
					BackgroundColor = Colors.MinorButtonColor,
					Text = Localization.GetString("done") + " ✓",
					VerticalOptions = LayoutOptions.FillAndExpand,
					HeightRequest = App.ScreenHeight * 0.05f,
					Padding = new Thickness(10, 0, 10, 0)
				};
				settingsGrid.Children.Add(_doneGuitarButton, 1, 2, 2, 3);
			}

			AdaptLayout ();
		}

		protected override void SetupEventHandlers ()
		{
			base.SetupEventHandlers ();
			pauseButton.Tap += HandlePauseTap;
			menuResumeButton.Tap += HandleMenuResumeTap;

			if (pianoViewWrapper != null) {
				// NotesChanged is assigned rather than subscribed, so this replaces any earlier
				// callback, and removal sets it to null.
				pianoViewWrapper.NotesChanged = ViewModel.OnPianoNotesChanged;
			}
			if (_doneGuitarButton != null) {
				_doneGuitarButton.Tap += OnDoneGuitarTapped;
			}
		}

		protected override void RemoveEventHandlers ()
		{
			base.RemoveEventHandlers ();

			pauseButton.Tap -= HandlePauseTap;
			menuResumeButton.Tap -= HandleMenuResumeTap;

			if (pianoViewWrapper != null) {
				pianoViewWrapper.NotesChanged = null;
			}
			if (_doneGuitarButton != null) {
				_doneGuitarButton.Tap -= OnDoneGuitarTapped;
			}
		}

		void OnDoneGuitarTapped (object sender, EventArgs e)
		{
			// Grades the notes currently set in the editor, taken from NotesWithoutTuning.
			ViewModel.CheckGuitarChord (instrumentEditorWrapper.NotesWithoutTuning);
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

		protected override void SetupBindings ()
		{
			base.SetupBindings ();

			currentChordGameButton.Button.SetBinding<PlayCustomChordGameViewModel> (Button.TextProperty, vm => vm.CurrentChordName);
			// Only the controls that exist for the current instrument get bound; the others are
			// null and are skipped.
			pianoViewWrapper?.SetBinding<PlayCustomChordGameViewModel>(PianoViewWrapper.AutoScrollToNoteProperty, vm => vm.AutoScrollToNote);
			_incorrectNotesLabel?.SetBinding<PlayCustomChordGameViewModel> (Label.TextProperty, vm => vm.IncorrectNotes);
			_playedChordLabel?.SetBinding<PlayCustomChordGameViewModel> (Label.TextProperty, vm => vm.PlayedChordName);
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			SetupEventHandlers ();
			ViewModel.BindTimer ();
			// The instrument is reset before ResetGame draws the first chord.
			ResetInstrumentState ();
			ViewModel.ResetGame ();
			MessagingCenter.Subscribe<object> (this, "ResetInstrumentState", s => ResetInstrumentState ());
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			RemoveEventHandlers ();
			ViewModel.UnbindTimer ();
			ViewModel.PauseTimer ();
			// Stops reset requests from reaching this page while it is hidden.
			MessagingCenter.Unsubscribe<object> (this, "ResetInstrumentState");
		}
	}
}
