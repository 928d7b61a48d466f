/*
 * Builds the chord-guessing screen, using CustomChordGameViewModel as its binding context.
 * App.CurrentInstrument chooses either a piano keyboard or a view-only guitar fretboard, and that
 * instrument shows the bound chord. Below it, a scrolling grid of answer cells lets the player
 * pick a chord. Taps go from the selector to ChordButtonTouchCommand, and the view model's
 * HighlightCorrectAnswer event comes back to mark the right cell. Handlers and the timer are
 * attached in OnAppearing and detached in OnDisappearing, and each appearance resets the game.
 * CustomChordGameCorrectAnswer holds one round's target chord for the review list and compares
 * answers by descriptor id and root.
 */
using System.Linq;
using Android.Graphics;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using Zendelix.Services.Intervals;
using Zendelix.Services.Scales;
using Zendelix.Sequencer;
using Xamarin.Forms;

namespace ChordGame
{
    public sealed class CustomChordGamePage : GameBasePage
    {
        /// <summary>
        /// Null if BindingContext holds another type; the constructor sets it before anything reads
        /// this property.
        /// </summary>
        CustomChordGameViewModel ViewModel => BindingContext as CustomChordGameViewModel;
        ItemSelector<ChordGameDto, ChordCell> chordSelector;

        public CustomChordGamePage()
        {
            // BindingContext must be set before ViewModel is read on the next line and before
            // SetupBindings, whose lambda bindings resolve against it.
            BindingContext = App.Locator.CustomChordGameViewModel;
            ViewModel.CurrentGameType = GameType.CustomChord;

            // Controls are created before SetupBindings because the bindings attach to
            // chordSelector and to whichever instrument wrapper was built.
            SetupUserInterface();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            SetupInstrument();
            SetupFooter();
        }

        void SetupInstrument()
        {
            // Exactly one wrapper is kept and the other is set to null, so SetupBindings binds
            // only the one on screen.
            if (App.CurrentInstrument == Instrument.Piano)
            {
                instrumentEditorWrapper = null;
                pianoViewWrapper = new PianoViewWrapper { IsAutoScroll = true, IsToggleKeyMode = false };
                // The piano is centred vertically, with y = (parent height − piano height) / 2; a
                // parent 400 high and a piano 160 high give y = 120. No height constraint is
                // given, so the piano keeps its own height.
                FirstContentLayout.Children.Add(pianoViewWrapper,
                                                Constraint.Constant(0),
                                                Constraint.RelativeToParent(p => (p.Height - pianoViewWrapper.Height) / 2),
                                                Constraint.RelativeToParent(p => p.Width));
                // The y constraint depends on the piano's own height, so the layout is forced
                // again whenever that height changes.
                pianoViewWrapper.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
            }
            else
            {
                pianoViewWrapper = null;
                // The fretboard takes its string count and tuning from the selected guitar tuning
                // library and shows six frets. It is in view mode, so it only displays the bound
                // chord.
                instrumentEditorWrapper = new InstrumentEditorWrapper(
                    "Guitar",
                    App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings,
                    App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray())
                {
                    FretsToShowCount = 6,
                    IsViewMode = true
                };
                FirstContentLayout.Children.Add(instrumentEditorWrapper,
                                                Constraint.Constant(0),
                                                Constraint.Constant(0),
                                                Constraint.RelativeToParent(p => p.Width),
                                                Constraint.RelativeToParent(p => p.Height));
                instrumentEditorWrapper.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
            }
        }

        void SetupFooter()
        {
            var scrollView = new ScrollView();
            // Answer cells are laid out in three rows with 10-unit gaps; the ScrollView lets the
            // grid scroll when the answers need more room than the footer has.
            chordSelector = new ItemSelector<ChordGameDto, ChordCell>
            {
                ColumnSpacing = 10,
                RowSpacing = 10,
                Rows = 3,
                ItemHeight = 60,
                AutoCellHeight = true
            };
            scrollView.Content = chordSelector;
            SecondContentLayout.Children.Add(scrollView,
                                             Constraint.Constant(0),
                                             Constraint.Constant(0),
                                             Constraint.RelativeToParent(p => p.Width),
                                             Constraint.RelativeToParent(p => p.Height));
        }

        void ItemSelected(ChordGameDto chord)
        {
            ViewModel.ChordButtonTouchCommand.Execute(chord);
        }

        /// <summary>
        /// Args with no Item, sent on reset and after a correct answer, clear the highlight. After
        /// a wrong answer, Item holds the chord that was right.
        /// </summary>
        void OnHighlightCorrectAnswer(object sender, ItemEventArgs<ChordGameDto> e)
        {
            chordSelector.HighlightedItem = e.Item;
        }

        /// <summary>
        /// ItemSelected is assigned rather than added, so repeated appearances leave a single
        /// callback.
        /// </summary>
        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            chordSelector.ItemSelected = ItemSelected;
            ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;
        }

        void HandlePauseTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
            pauseLayout.ForceLayout();
        }

        void HandleMenuResumeTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }

        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();
            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            chordSelector.ItemSelected = null;
            // Unsubscribing stops the view model from calling into this page while it is off
            // screen.
            ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();
            // These null checks mirror SetupInstrument, which builds only one of the two wrappers.
            if (pianoViewWrapper != null)
            {
                pianoViewWrapper.SetBinding(PianoViewWrapper.ChordProperty, (CustomChordGameViewModel vm) => vm.CurrentPianoChord);
            }
            if (instrumentEditorWrapper != null)
            {
                instrumentEditorWrapper.SetBinding(InstrumentEditorWrapper.ChordProperty, (CustomChordGameViewModel vm) => vm.CurrentGuitarChord);
            }

            chordSelector.SetBinding(ItemSelector<ChordGameDto, ChordCell>.ItemsProperty, (CustomChordGameViewModel vm) => vm.AnswersChords);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupEventHandlers();
            // Every appearance starts a new game through ResetGame, after the timer is bound.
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

    /// <summary>
    /// One round's target chord as stored for review: both instrument forms, plus the descriptor id
    /// and root that equality uses.
    /// </summary>
    public class CustomChordGameCorrectAnswer
    {
        public EventChord CurrentPianoChord { get; set; }
        public GuitarChordDescriptor CurrentGuitarChord { get; set; }
        public int CurrentChordDescriptorId { get; set; }
        public Semitone Root { get; set; }

        /// <summary>
        /// Equality uses only the chord descriptor id and the root, and ignores the piano and
        /// guitar chords. Two answers with the same id and root but different guitar shapes are
        /// therefore equal. Any object not of this type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var answer = obj as CustomChordGameCorrectAnswer;
            if (answer == null)
            {
                return false;
            }
            return CurrentChordDescriptorId == answer.CurrentChordDescriptorId &&
                    Root.Equals(answer.Root);
        }
    }
}
