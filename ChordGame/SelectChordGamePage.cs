/*
 * A chord game page that builds a piano or guitar input area, depending on App.CurrentInstrument,
 * plus a footer showing the chord to play, and wires both to SelectChordGameViewModel. On
 * appearing it attaches handlers, binds the view model's timer and then resets the game, which
 * starts the round. On disappearing it detaches them and pauses the timer. Piano notes reach the
 * view model on every change, while guitar notes are checked only when Done is tapped.
 */
using System.Linq;
using Xamarin.Forms;

namespace ChordGame
{
    public sealed class SelectChordGamePage : GameBasePage
    {
        private GameButton currentChordGameButton;

        private SelectChordGameViewModel ViewModel => BindingContext as SelectChordGameViewModel;
        
        private GameButton _doneGuitarButton = null;

        public SelectChordGamePage(GameType gameType)
        {
            BindingContext = App.Locator.SelectChordGameViewModel;
            // The game type is set on the view model before the UI and bindings are built.
            ViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            SetupInstrument();
            SetupFooter();
            AdaptLayout();
        }

        /// <summary>
        /// Exactly one of pianoViewWrapper and instrumentEditorWrapper is created and the other is
        /// set to null. Later handler wiring checks for null to tell which instrument is in use.
        /// </summary>
        private void SetupInstrument()
        {
            if (App.CurrentInstrument == Instrument.Piano)
            {
                instrumentEditorWrapper = null;
                pianoViewWrapper = new PianoViewWrapper
                {
                    IsToggleKeyMode = true,
                    ScrollEnabled = true
                };
                // Piano: full width at its own height, centred vertically. Because the centring
                // depends on that height, SizeChanged runs the layout again.
                FirstContentLayout.Children.Add(pianoViewWrapper,
                    Constraint.Constant(0),
                    Constraint.RelativeToParent(p => (p.Height - pianoViewWrapper.Height) / 2.0),
                    Constraint.RelativeToParent(p => p.Width));
                pianoViewWrapper.SizeChanged += (sender, e) =>
                {
                    FirstContentLayout.ForceLayout();
                };
            }
            else
            {
                pianoViewWrapper = null;
                // Guitar: the editor is built from the selected tuning's string count and notes,
                // shows six frets and fills the whole layout.
                instrumentEditorWrapper = new InstrumentEditorWrapper("Guitar",
                    App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings, 
                    App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray());
                instrumentEditorWrapper.FretsToShowCount = 6;
                FirstContentLayout.Children.Add(instrumentEditorWrapper,
                    Constraint.Constant(0),
                    Constraint.Constant(0),
                    Constraint.RelativeToParent(p => p.Width),
                    Constraint.RelativeToParent(p => p.Height));
            }
        }

        protected override void AdaptLayout()
        {
            base.AdaptLayout();

            // Hides the second content area and lets the first span two columns and two rows of
            // the page grid.
            SecondContentLayout.IsVisible = false;

            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, 2);
            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, 2);
        }

        private void SetupFooter()
        {
            SetupFooterGrid();
            var footerContent = new Grid()
            {
                RowSpacing = 10,
                ColumnSpacing = 10,
                Padding = 10
            };
            // A star column for the chord button and an auto column sized to the guitar Done
            // button; on piano the second column stays empty.
            footerContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            footerContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            footerContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            currentChordGameButton = new GameButton
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            footerContent.Children.Add(currentChordGameButton, 0, 1, 0, 1);

            if (App.CurrentInstrument == Instrument.Guitar)
            {
                // Only guitar gets a Done button. It shows the localized done text with a check
                // mark and asks for 5% of the screen height.
                _doneGuitarButton = new GameButton
                {
                    BackgroundColor = Colors.MinorButtonColor,
                    Text = Localization.GetString("done") + " ✓",
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = App.ScreenHeight*0.05f,
                    Padding = new Thickness(10, 0),
                };

                footerContent.Children.Add(_doneGuitarButton, 1, 2, 0, 1);
            }
            
            footerGrid.Children.Add(footerContent, 0, 2, 0, 1);
        }

        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();

            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            // Piano changes go straight to the view model, while the guitar is read only when Done
            // is tapped.
            if (pianoViewWrapper != null)
            {
                pianoViewWrapper.NotesChanged = ViewModel.OnPianoNotesChanged;
            }
            if (_doneGuitarButton != null)
            {
                _doneGuitarButton.Tap += OnDoneGuitarTapped;
            }
        }

        private void OnDoneGuitarTapped(object sender, System.EventArgs e)
        {
            ViewModel.CheckGuitarChord(instrumentEditorWrapper.NotesWithoutTuning);
        }

        /// <summary>
        /// Mirrors SetupEventHandlers so that repeated appear and disappear cycles do not stack
        /// handlers.
        /// </summary>
        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();

            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            if (pianoViewWrapper != null)
            {
                pianoViewWrapper.NotesChanged = null;
            }
            if (instrumentEditorWrapper != null)
            {
                instrumentEditorWrapper.NotesChanged = null;
            }
            if (_doneGuitarButton != null)
            {
                _doneGuitarButton.Tap -= OnDoneGuitarTapped;
            }
        }

        private void HandlePauseTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
            // The pause overlay is laid out again after the state flips.
            pauseLayout.ForceLayout();
        }

        private void HandleMenuResumeTap(object sender, System.EventArgs e)
        {
            // Resume uses the same toggle command, so it resumes only when the round is paused.
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();

            currentChordGameButton.Button.SetBinding<SelectChordGameViewModel>(Button.TextProperty, vm => vm.CurrentChordName);
            // The button colour follows the game type through ChordButtonColorConverter.
            currentChordGameButton.Button.SetBinding<SelectChordGameViewModel>(VisualElement.BackgroundColorProperty, vm => vm.CurrentGameType, BindingMode.OneWay, new ChordButtonColorConverter());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupEventHandlers();
            // The timer handler is bound before ResetGame, because ResetGame starts the timer.
            ViewModel.BindTimer();
            ResetInstrumentState();
            ViewModel.ResetGame();
            // Any sender of ResetInstrumentState can clear the instrument again during the round,
            // until the page disappears.
            MessagingCenter.Subscribe<object>(this, "ResetInstrumentState",
                (s) => { ResetInstrumentState(); });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveEventHandlers();
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();
            MessagingCenter.Unsubscribe<object>(this, "ResetInstrumentState");
        }
    }

    /// <summary>
    /// GameType.Major gets the major colour, and every other game type gets the minor colour. It
    /// works one way only.
    /// </summary>
    public class ChordButtonColorConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (GameType)value == GameType.Major ? Colors.MajorButtonColor : Colors.MinorButtonColor;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
