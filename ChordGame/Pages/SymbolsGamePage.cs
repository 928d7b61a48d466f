/*
 * Runs the symbols game screen. A staff view in the first content area shows the view model's
 * CurrentSymbol, and a three-row grid inside a ScrollView in the second area offers AllSymbols as
 * answers. Choosing a cell sends its SymbolInfo to DurationButtonTouchCommand, and the view
 * model's HighlightCorrectAnswer event marks the matching cell. Event handlers are attached in
 * OnAppearing and detached in OnDisappearing, paired with binding and then unbinding and pausing
 * the view model's timer, and the game is reset on every appearance.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Helpers;
using System.Linq.Expressions;
using Zendelix.Services;
using Xamarin.Forms;
using ChordGame.ViewModels;

namespace ChordGame.Pages
{
    public class SymbolsGamePage : GameBasePage
    {
        private StaffViewWrapper _staffViewWrapper;
        private RelativeLayout _staffViewWrapperLayout;
        private ItemSelector<SymbolInfo, SymbolItemCell> _symbolSelector;

        private SymbolsGameViewModel ViewModel => BindingContext as SymbolsGameViewModel;

        public SymbolsGamePage(GameType gameType)
        {
            // Set before CurrentGameType and SetupUserInterface, since both go through ViewModel.
            BindingContext = App.Locator.SymbolsGameViewModel;
            ViewModel.CurrentGameType = gameType;
            SetupUserInterface();
            SetupBindings();
        }

        #region SetupMethods
        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // Clipping keeps the staff from drawing outside this layout's bounds.
            _staffViewWrapperLayout = new RelativeLayout
            {
                IsClippedToBounds = true
            };

            _staffViewWrapper = new StaffViewWrapper
            {
                StaveMode = (int)ClefType.Treble
            };

            FirstContentLayout.Children.Add(_staffViewWrapperLayout, 
                Constraint.Constant(0), 
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));

            _staffViewWrapperLayout.SizeChanged +=
                (sender, e) => { FirstContentLayout.ForceLayout(); };

            // The staff spans the full width, and y is half the leftover height, which reads the
            // staff's current height; the SizeChanged handler below runs layout again when that
            // height changes.
            _staffViewWrapperLayout.Children.Add(
                _staffViewWrapper,
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => (p.Height - _staffViewWrapper.Height) / 2),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));

            _staffViewWrapper.SizeChanged +=
                (sender, e) => { _staffViewWrapperLayout.ForceLayout(); };

            SetupFooter();
        }

        private void SetupFooter()
        {
            var scrollView = new ScrollView();
            _symbolSelector =
                new ItemSelector<SymbolInfo, SymbolItemCell>
                {
                    ColumnSpacing = 10,
                    RowSpacing = 10,
                    Rows = 3,
                    AutoCellHeight = true,
                };

            scrollView.Content = _symbolSelector;
            SecondContentLayout.Children.Add(scrollView, 
                Constraint.Constant(0), Constraint.Constant(0), 
                Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToParent(p => p.Height));
        }

        /// <summary>
        /// Raised by the view model, this sets the grid's highlight to the answer it reports.
        /// </summary>
        private void OnHighlightCorrectAnswer(object sender, ItemEventArgs<SymbolInfo> e)
        {
            _symbolSelector.HighlightedItem = e.Item;
        }

        void ItemSelected(SymbolInfo obj)
        {
            ViewModel.DurationButtonTouchCommand.Execute(obj);
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();

            // The ?. skips a binding if its control has not been created yet.
            _staffViewWrapper?.SetBinding<SymbolsGameViewModel>(StaffViewWrapper.SymbolProperty, vm => vm.CurrentSymbol);
            _symbolSelector?.SetBinding<SymbolsGameViewModel>(ItemSelector<SymbolInfo, SymbolItemCell>.ItemsProperty,
                                                                                vm => vm.AllSymbols);
        }

        /// <summary>
        /// Named methods are used rather than lambdas so that RemoveEventHandlers can detach the
        /// same delegate references.
        /// </summary>
        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            _symbolSelector.ItemSelected += ItemSelected;
            ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;
        }

        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();
            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            _symbolSelector.ItemSelected -= ItemSelected;
            ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;
        }

        /// <summary>
        /// Both the pause button and the menu resume button run PauseButtonTouchCommand, but only
        /// this path also forces pauseLayout to lay out again.
        /// </summary>
        private void HandlePauseTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
            pauseLayout.ForceLayout();
        }

        private void HandleMenuResumeTap(object sender, System.EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }
        #endregion SetupMethods

        #region LifecycleMethods
        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupEventHandlers();
            // Binds the timer before resetting, so each appearance starts the game afresh with the
            // timer attached.
            ViewModel.BindTimer();
            ViewModel.ResetGame();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveEventHandlers();
            // Reverses OnAppearing: handlers come off first, then the timer is unbound and paused.
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();
        }
        #endregion LifecycleMethods
    }
}
