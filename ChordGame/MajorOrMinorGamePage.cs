/*
 * Shows a timed game page where the player decides whether a chord is major or minor, drawing it
 * on a staff, a piano or a guitar fretboard. The constructor picks the view model, records the
 * game type, builds the instrument and footer views, then binds only the instrument view that was
 * created to the matching chord property. Two footer buttons forward answers to the view model's
 * commands. Handlers and the timer are attached each time the page appears and detached when it
 * disappears, so the game runs only while the page is visible.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Brireria.Music.Model;
using Xamarin.Forms;

namespace ChordGame
{
    public sealed class MajorOrMinorGamePage : GameBasePage
    {
        private GameButton majorGameButton;
        private GameButton minorGameButton;
        private StaffViewWrapper staffViewWrapper;

        /// <summary>
        /// Returns null if the binding context is not a MinorOrMajorGameViewModel, so every member
        /// that uses it relies on the constructor having set it first.
        /// </summary>
        private MinorOrMajorGameViewModel ViewModel
        {
            get { return BindingContext as MinorOrMajorGameViewModel; }
        }

        public MajorOrMinorGamePage(GameType gameType)
        {
            BindingContext = App.Locator.MinorOrMajorGameViewModel;
            // The game type must be set before SetupUserInterface, because SetupInstrument reads
            // it to choose which instrument view to build.
            ViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            // SetupBindings runs after the views exist, since it binds only the wrappers that are
            // non-null.
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            SetupInstrument();
            SetupFooter();
            AdaptLayout();
        }

        private void SetupInstrument()
        {
            // Clearing all three wrappers leaves exactly one non-null after the branch below,
            // which is what SetupBindings checks to decide what to bind.
            instrumentEditorWrapper = null;
            pianoViewWrapper = null;
            staffViewWrapper = null;

            if (ViewModel.CurrentGameType == GameType.MajorOrMinorStaff)
            {
                staffViewWrapper = new StaffViewWrapper();
                // The staff is inset by 12.5% top and bottom, e.g. a parent 800 high gives y 100
                // and height 600, centring it vertically.
                FirstContentLayout.Children.Add(staffViewWrapper,
                    Constraint.Constant(0),
                    Constraint.RelativeToParent(p => p.Height * 0.125d),
                    Constraint.RelativeToParent(p => p.Width),
                    Constraint.RelativeToParent(p => p.Height * 0.75d));
                // Forcing a layout when the staff resizes makes the relative constraints recompute
                // with the new size.
                staffViewWrapper.SizeChanged += (sender, e) =>
                {
                    FirstContentLayout.ForceLayout();
                };
            }
            else if (App.CurrentInstrument == Instrument.Piano)
            {
                pianoViewWrapper = new PianoViewWrapper()
                {
                    IsAutoScroll = true,
                    IsToggleKeyMode = false,
                };

                // The height constraint is null so the piano keeps its own height, and y centres
                // it, e.g. parent 600 and piano 200 give y 200.
                FirstContentLayout.Children.Add(pianoViewWrapper,
                   Constraint.Constant(0),
                   Constraint.RelativeToParent(p => (p.Height - pianoViewWrapper.Height) / 2),
                   Constraint.RelativeToParent(p => p.Width),
                   null);
                // The y constraint reads the piano's current height, so a relayout is forced
                // whenever that height changes.
                pianoViewWrapper.SizeChanged += (sender, e) =>
                {
                    FirstContentLayout.ForceLayout();
                };
            }
            else
            {
                // The guitar view is built from the selected tuning library's string count and
                // tuning notes, shows six frets, is in view mode and fills the whole layout.
                instrumentEditorWrapper = new InstrumentEditorWrapper("Guitar",
                    App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings,
                    App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray(), false)
                {
                    FretsToShowCount = 6,
                    IsViewMode = true,
                };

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
            // With the second area hidden, the first layout spans two rows and two columns so the
            // instrument uses the full grid.
            SecondContentLayout.IsVisible = false;
            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, 2);
            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, 2);
        }

        private void SetupFooter()
        {
            SetupFooterGrid();

            // Each button asks for 40% of the screen width, e.g. 160 of 400, one aligned to the
            // start of column 0 and the other to the end of column 1.
            majorGameButton = new GameButton()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = App.ScreenWidth * 0.4f
            };
            majorGameButton.Button.Text = AppResources.MajorLabel;
            majorGameButton.Button.BackgroundColor = Colors.MajorButtonColor;
            footerGrid.Children.Add(majorGameButton, 0, 1, 0, 1);


            minorGameButton = new GameButton()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = App.ScreenWidth * 0.4f
            };
            minorGameButton.Button.Text = AppResources.MinorLabel;
            minorGameButton.Button.BackgroundColor = Colors.MinorButtonColor;
            footerGrid.Children.Add(minorGameButton, 1, 2, 0, 1);
        }

        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            // The answer buttons react on TouchBegan, not on Tap, so the answer is sent when the
            // touch starts.
            majorGameButton.TouchBegan += HandleMajorTap;
            minorGameButton.TouchBegan += HandleMinorTap;
        }

        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();
            // Each handler removed here matches one attached in SetupEventHandlers, so a page that
            // appears again does not get duplicate handlers.
            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            majorGameButton.TouchBegan -= HandleMajorTap;
            minorGameButton.TouchBegan -= HandleMinorTap;
        }

        private void HandlePauseTap(object sender, EventArgs e)
        {
            // After the command runs, the pause layout is relaid out so its contents reflect the
            // new pause state.
            ViewModel.PauseButtonTouchCommand.Execute(null);
            pauseLayout.ForceLayout();
        }

        private void HandleMenuResumeTap(object sender, EventArgs e)
        {
            // Resuming from the menu runs the same command as the pause button.
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }

        private void HandleMajorTap(object sender, EventArgs e)
        {
            ViewModel.MajorButtonTouchCommand.Execute(null);
        }

        private void HandleMinorTap(object sender, EventArgs e)
        {
            ViewModel.MinorButtonTouchCommand.Execute(null);
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();
            if (pianoViewWrapper != null)
                pianoViewWrapper.SetBinding<MinorOrMajorGameViewModel>(PianoViewWrapper.ChordProperty, vm => vm.CurrentPianoChord);
            if (instrumentEditorWrapper != null)
                instrumentEditorWrapper.SetBinding<MinorOrMajorGameViewModel>(InstrumentEditorWrapper.ChordProperty, vm => vm.CurrentGuitarChord);
            if (staffViewWrapper != null)
                staffViewWrapper.SetBinding<MinorOrMajorGameViewModel>(StaffViewWrapper.ChordProperty, vm => vm.CurrentChord);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Handlers, the timer and a fresh game are set up on every appearance, and
            // OnDisappearing undoes the first two and pauses the timer.
            SetupEventHandlers();
            ViewModel.BindTimer();
            ViewModel.ResetGame();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveEventHandlers();
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();
        }
    }
}
