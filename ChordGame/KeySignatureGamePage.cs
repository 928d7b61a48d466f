/*
 * Key signature quiz screen: a staff showing the current key signature sits above a question line,
 * and a note selector fills the footer. The selected note goes through NoteSelected to the view
 * model's NoteButtonTouchCommand, and the view model's HighlightCorrectAnswer event sets the
 * semitone to highlight on the selector. The staff is bound to the view model's StaveMode and
 * CurrentSignature. On each appearance the page attaches its handlers, binds the timer, resets the
 * instrument state and starts a new game, and it listens for a ResetInstrumentState message until
 * it disappears.
 */
using Xamarin.Forms;
using System;
using Zendelix.Services;
using ChordGame.Services;

namespace ChordGame
{
    public sealed class KeySignatureGamePage : GameBasePage
    {
        #region Controls

        private StaffViewWrapper staffViewWrapper;
        private NoteSelector noteSelector;
        private GameButton currentChordGameButton;
        protected Grid staffViewWrapperLayout;

        #endregion

        private KeySignatureViewModel ViewModel { get { return BindingContext as KeySignatureViewModel; } }

        public KeySignatureGamePage(GameType gameType)
        {
            // The game type must be set before SetupUserInterface, since GetQuestionText reads it.
            // A type outside the four key signature types makes the constructor throw
            // ArgumentException.
            BindingContext = App.Locator.KeySignatureViewModel;
            ViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // Row 0 takes all the remaining height for the staff, and row 1 sizes itself to the
            // question label; clipping keeps the staff drawn inside the grid.
            staffViewWrapperLayout = new Grid
            {
                IsClippedToBounds = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            FirstContentLayout.Children.Add(
            staffViewWrapperLayout,
            Constraint.Constant(0),
            Constraint.Constant(0),
            Constraint.RelativeToParent(
                p => p.Width),
            Constraint.RelativeToParent(
                p => p.Height)
        );

            staffViewWrapper = new StaffViewWrapper();

            // The arguments are left, right, top and bottom, which places the staff in column 0,
            // row 0.
            staffViewWrapperLayout.Children.Add(staffViewWrapper, 0, 1, 0, 1);

            var questionLabel = new ColoredLabel
            {
              ColoredText = GetQuestionText(),
              TextColors = new Color[] { Colors.MajorButtonColor },
              FontSize = FontService.Instance.GetFontSize(2f),
              HorizontalTextAlignment = TextAlignment.Center,
              VerticalTextAlignment = TextAlignment.Center,
              HorizontalOptions = LayoutOptions.FillAndExpand,
              VerticalOptions = LayoutOptions.Center
            };

            // Column 0, row 1, under the staff.
            staffViewWrapperLayout.Children.Add(questionLabel, 0, 1, 1, 2);

            SetupFooter();
        }

        private string GetQuestionText()
        {
            // The text is this literal prefix, then the major or minor label for the game type,
            // then a question mark.
            var result = $"__ ";
            switch (ViewModel.CurrentGameType)
            {
                case GameType.KeySignatureTrebleMajor:
                case GameType.KeySignatureBassMajor:
                    result += AppResources.MajorLabel;
                    break;
                case GameType.KeySignatureTrebleMinor:
                case GameType.KeySignatureBassMinor:
                    result += AppResources.MinorLabel;
                    break;
                default:
                    // Only the four key signature game types have a question; any other type
                    // throws.
                    throw new ArgumentException();
            }
            return result + "?";
        }

        #region Private Instance Methods

        private void SetupFooter()
        {
            noteSelector = new NoteSelector()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            SecondContentLayout.Children.Add(noteSelector,
            Constraint.Constant(0),
            Constraint.Constant(0),
            Constraint.RelativeToParent(
                p => p.Width),
            Constraint.RelativeToParent(
                p => p.Height)
        );
        }

        #endregion

        private void OnHighlightCorrectAnswer(object sender, SemitoneEventArgs e)
        {
            // The view model sends null on reset and after a correct answer, and the expected
            // semitone after a wrong one.
            noteSelector.HighlightedSemitone = e.Semitone;
        }

        private void NoteSelected(Semitone note)
        {
            ViewModel.NoteButtonTouchCommand.Execute(note);
        }

        #region Event Handlers

        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            // Each subscription made here is undone one for one in RemoveEventHandlers, which
            // OnDisappearing calls.
            noteSelector.NoteSelected += NoteSelected;
            ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;
        }

        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();
            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            noteSelector.NoteSelected -= NoteSelected;
            ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;
        }

        private void HandlePauseTap(object sender, EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
            // Runs the same command as the resume tap, followed by a forced layout of pauseLayout.
            pauseLayout.ForceLayout();
        }

        private void HandleMenuResumeTap(object sender, EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }

        #endregion

        #region Binding

        protected override void SetupBindings()
        {
            base.SetupBindings();

            // The bindings resolve against the page's BindingContext, which is the
            // KeySignatureViewModel set in the constructor.
            staffViewWrapper.SetBinding(
                StaffViewWrapper.StaveModeProperty,
                (KeySignatureViewModel vm) => vm.StaveMode);

            staffViewWrapper.SetBinding(
                StaffViewWrapper.KeySignatureProperty,
                (KeySignatureViewModel vm) => vm.CurrentSignature);
        }

        #endregion

        #region Life Cycle

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupEventHandlers();
            ViewModel.BindTimer();
            // The instrument state is reset before ResetGame generates the first signature.
            ResetInstrumentState();
            ViewModel.ResetGame();

            // While the page is visible, it resets its instrument whenever any sender posts
            // ResetInstrumentState.
            MessagingCenter.Subscribe<object>(this, "ResetInstrumentState", (s) => {
                ResetInstrumentState();
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveEventHandlers();
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();

            // Unsubscribing here stops the page from reacting to ResetInstrumentState while it is
            // hidden.
            MessagingCenter.Unsubscribe<object>(this, "ResetInstrumentState");
        }

        #endregion
    }
}
