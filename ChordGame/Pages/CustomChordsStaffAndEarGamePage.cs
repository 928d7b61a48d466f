/*
 * A game page that puts either a centred play button (for GameType.ChordsEarPractice) or a staff
 * view (for any other game type) in its top area, and a scrollable three-row chord answer selector
 * in its footer. All of it is driven by a view model taken from App.Locator. The constructor
 * stores the game type on the view model before building the UI, because the layout branches on
 * it. Input handlers and the view model's timer are attached in OnAppearing and released in
 * OnDisappearing. While attached, taps run view model commands, and the view model's
 * HighlightCorrectAnswer event sets the selector's highlighted chord.
 */
using ChordGame.Controls;
using ChordGame.Enums;
using ChordGame.iOS.Pages;
using ChordGame.ViewModels;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class CustomChordsStaffAndEarGamePage : GameBasePage
    {
        private StaffViewWrapper staffViewWrapper;
        private ItemSelector<ChordGameDto, ChordCell> chordSelector;
        private PlayButton playButton;
        protected RelativeLayout staffViewWrapperLayout;
        /// <summary>
        /// Yields null if the BindingContext is not a CustomChordsStaffAndEarGameViewModel, so it
        /// must be set before any member below uses it.
        /// </summary>
        private CustomChordsStaffAndEarGameViewModel ViewModel => BindingContext as CustomChordsStaffAndEarGameViewModel;

        public CustomChordsStaffAndEarGamePage(GameType type)
        {
            BindingContext = App.Locator.CustomChordsStaffAndEarGameViewModel;
            // Has to come before SetupUserInterface, which reads CurrentGameType to choose between
            // the play button and the staff view.
            ViewModel.CurrentGameType = type;
            SetupUserInterface();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            staffViewWrapperLayout = new RelativeLayout { IsClippedToBounds = true };
            FirstContentLayout.Children.Add(staffViewWrapperLayout,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
            // Forces a relayout of the parent when this layout's size changes, so constraints
            // computed from sizes are evaluated again.
            staffViewWrapperLayout.SizeChanged +=
                (sender, e) => FirstContentLayout.ForceLayout();

            if (ViewModel.CurrentGameType == GameType.ChordsEarPractice)
            {
                playButton = new PlayButton();
                staffViewWrapperLayout.Children.Add(playButton,
                    Constraint.RelativeToParent(p => (p.Width - playButton.Width) / 2),
                    Constraint.RelativeToParent(p => (p.Height - playButton.Height) / 2),
                    Constraint.Constant(60),
                    Constraint.Constant(60));
                playButton.SizeChanged += (sender, e) => staffViewWrapperLayout.ForceLayout();
            }
            else
            {
                staffViewWrapper = new StaffViewWrapper();
                // The staff view is as tall as the parent, so once measured its y offset works out
                // to 0. For example, (200 - 200) / 2 = 0. Before that, the offset uses its
                // unmeasured height.
                staffViewWrapperLayout.Children.Add(staffViewWrapper,
                    Constraint.Constant(0),
                    Constraint.RelativeToParent(p => (p.Height - staffViewWrapper.Height) / 2),
                    Constraint.RelativeToParent(p => p.Width),
                    Constraint.RelativeToParent(p => p.Height));
                staffViewWrapper.SizeChanged += (sender, e) => staffViewWrapperLayout.ForceLayout();
            }

            SetupFooter();
        }


        void SetupFooter()
        {
            var scrollView = new ScrollView();
            // Answer grid with three rows and 10-unit gaps between cells. Its items come from the
            // AnswersChords binding in SetupBindings.
            chordSelector = new ItemSelector<ChordGameDto, ChordCell>
            {
                ColumnSpacing = 10,
                RowSpacing = 10,
                Rows = 3,
                ItemHeight = 60,
                AutoCellHeight = true
            };

            // Placed inside a ScrollView so answers that do not fit the footer area can still be
            // reached by scrolling.
            scrollView.Content = chordSelector;

            SecondContentLayout.Children.Add(scrollView,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
        }

        /// <summary>
        /// Raised by the view model. Marks the chord it passes as highlighted in the answer grid.
        /// </summary>
        private void OnHighlightCorrectAnswer(object sender, ItemEventArgs<ChordGameDto> e)
        {
            chordSelector.HighlightedItem = e.Item;
        }

        private void ChordSelected(ChordGameDto chord)
        {
            ViewModel.ChordButtonTouchCommand.Execute(chord);
        }

        private void PlayPressed(object sender, System.EventArgs args)
        {
            ViewModel.PlayButtonTouchCommand.Execute(null);
        }


        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            // ItemSelected is a delegate property, not an event. Assigning it replaces any earlier
            // handler, and RemoveEventHandlers clears it by setting it to null.
            chordSelector.ItemSelected = ChordSelected;

            ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;

            // playButton exists only in ear practice mode, so the tap is wired only then.
            if (playButton != null)
            {
                playButton.Tap += PlayPressed;
            }
        }

        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();
            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            chordSelector.ItemSelected = null;
            ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;

            if (playButton != null)
            {
                playButton.Tap -= PlayPressed;
            }
        }

        /// <summary>
        /// Both this and the menu's resume button run PauseButtonTouchCommand. Only this one also
        /// forces pauseLayout to relayout.
        /// </summary>
        void HandlePauseTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
            pauseLayout.ForceLayout();
        }

        void HandleMenuResumeTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }



        protected override void SetupBindings()
        {
            base.SetupBindings();
            // Null-conditional because the staff view is not created in ear practice mode. These
            // bindings resolve against the view model, which is inherited as the page's
            // BindingContext.
            staffViewWrapper?.SetBinding<CustomChordsStaffAndEarGameViewModel>(
                StaffViewWrapper.StaveModeProperty,
                vm => vm.StaveMode);
            staffViewWrapper?.SetBinding<CustomChordsStaffAndEarGameViewModel>(
                StaffViewWrapper.ChordProperty,
                vm => vm.CurrentChord);
            chordSelector.SetBinding<CustomChordsStaffAndEarGameViewModel>(
                ItemSelector<ChordGameDto, ChordCell>.ItemsProperty,
                vm => vm.AnswersChords);
        }

        /// <summary>
        /// Handlers are attached, the timer is bound, and then the game is reset, so each
        /// appearance starts a fresh round with input live.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupEventHandlers();
            ViewModel.BindTimer();
            ViewModel.ResetGame();
        }

        /// <summary>
        /// Mirrors OnAppearing: handlers are detached, the timer is unbound, and then it is paused
        /// so no time runs while the page is hidden.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveEventHandlers();
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();
        }
    }
}
