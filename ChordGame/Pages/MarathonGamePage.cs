/*
 * A marathon note game page. A staff note display fills the top area and a note selector fills the
 * bottom. Picks from the selector are sent to the view model's note command. Only
 * GameType.MarathonStaff is supported; any other type throws during construction. Event handlers,
 * the timer binding and the "ResetInstrumentState" message subscription are added on every
 * appearance and removed on every disappearance, so they do not pile up across visits. The game is
 * reset each time the page appears.
 */
using ChordGame.Controls;
using ChordGame.ViewModels;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class MarathonGamePage : GameBasePage
    {
        /// <summary>
        /// Tells the base page that this game has no score.
        /// </summary>
        protected override bool HasScore => false;

        private MarathonGameViewModel ViewModel => BindingContext as MarathonGameViewModel;

        private NoteDisplayControl _noteDisplayControl;
        private RelativeLayout _noteDisplayWrapperLayout;
        private NoteSelector noteSelector;

        public MarathonGamePage(GameType gameType)
        {
            BindingContext = App.Locator.MarathonGameViewModel;

            // Set before SetupUserInterface, which picks the display from it and throws on an
            // unsupported type.
            ViewModel.CurrentGameType = gameType;

            SetupUserInterface();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            _noteDisplayWrapperLayout = new RelativeLayout
            {
                IsClippedToBounds = true
            };

            if (ViewModel.CurrentGameType == GameType.MarathonStaff)
            {
                _noteDisplayControl = new NoteDisplayControl(NoteDisplayMode.Staff);

                FirstContentLayout.Children.Add(_noteDisplayWrapperLayout,
                    Constraint.Constant(0),
                    Constraint.Constant(0),
                    Constraint.RelativeToParent(p => p.Width),
                    Constraint.RelativeToParent(p => p.Height));

                // When the wrapper resizes, the first layout re-runs its constraints.
                _noteDisplayWrapperLayout.SizeChanged += (sender, e) =>
                {
                    FirstContentLayout.ForceLayout();
                };

                // Vertically centred in the wrapper: a wrapper of height 300 and a control of 200
                // give a top of 50.
                _noteDisplayWrapperLayout.Children.Add(_noteDisplayControl,
                    Constraint.Constant(0),
                    Constraint.RelativeToParent(p => (p.Height - _noteDisplayControl.Height)/2),
                    Constraint.RelativeToParent(p => p.Width),
                    Constraint.RelativeToParent(p => p.Height));

                // When the control resizes, the wrapper re-runs the centring above.
                _noteDisplayControl.SizeChanged += (sender, e) =>
                {
                    _noteDisplayWrapperLayout.ForceLayout();
                };
            }
            else
            {
                throw new System.ArgumentException("Unknown type: " + ViewModel.CurrentGameType.ToString());
            }

            SetupFooter();
        }

        private void SetupFooter()
        {
            noteSelector = new NoteSelector(false);
            noteSelector.PlayOnTap = true;

            SecondContentLayout.Children.Add(noteSelector,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
        }

        /// <summary>
        /// Forwards the chosen semitone to the view model's note command.
        /// </summary>
        private void NoteSelected(Semitone note)
        {
            ViewModel.NoteButtonTouchCommand.Execute(note);
        }

        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();

            // pauseButton and menuResumeButton come from the base page. These subscriptions are
            // undone in RemoveEventHandlers.
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            noteSelector.NoteSelected += NoteSelected;
        }

        protected override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();

            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;
            noteSelector.NoteSelected -= NoteSelected;
        }

        /// <summary>
        /// Both pause and menu resume run the same PauseButtonTouchCommand; only the pause tap also
        /// re-lays out pauseLayout.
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

        protected override void SetupBindings()
        {
            base.SetupBindings();

            // Non-null only for the staff game. It binds the view model's CurrentNotes to the
            // display.
            if (_noteDisplayControl != null)
            {
                _noteDisplayControl.SetBinding<MarathonGameViewModel>(NoteDisplayControl.MarathonNotesProperty, vm => vm.CurrentNotes);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Handlers are attached and the timer is bound before the instrument state and the
            // game are reset. The message lets other code ask this page to reset its instrument
            // state while it is shown.
            SetupEventHandlers();
            ViewModel.BindTimer();
            ResetInstrumentState();
            
            ViewModel.ResetGame();
            MessagingCenter.Subscribe<object>(this, "ResetInstrumentState", s =>
            {
                ResetInstrumentState();
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Mirrors OnAppearing. The timer is paused as well as unbound, and the message
            // subscription is dropped.
            RemoveEventHandlers();
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();
            MessagingCenter.Unsubscribe<object>(this, "ResetInstrumentState");
        }
    }
}
