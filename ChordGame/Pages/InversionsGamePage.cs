/*
 * Runs the chord inversions quiz: a piano view shows the current chord and a grid selector lists
 * the candidate inversions. The constructor sets the view model and game type, builds the piano
 * and footer, and creates bindings; event handlers are attached in OnAppearing and removed in
 * OnDisappearing, alongside binding and pausing the view model's timer. A selected inversion goes
 * to the view model's command, and the view model's highlight event marks the correct item in the
 * selector. Whether a chord name label appears above the selector depends on the inversions
 * settings at construction time.
 */
using System;
using ChordGame.Controls;
using ChordGame.ViewModels;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class InversionsGamePage : GameBasePage
    {
		#region UI Elements

        Label _chordNameLabel;
		ItemSelector<int, InversionCell> _inversionSelector;

		#endregion
	
		#region Constructor
	
        private InversionsGameViewModel ViewModel
        {
            get { return BindingContext as InversionsGameViewModel; }
        }

        public InversionsGamePage(GameType gameType)
        {
            BindingContext = App.Locator.InversionsGameViewModel;
            ViewModel.CurrentGameType = gameType;

            SetupUserInterface();
			SetupBindings();
		}
	
		#endregion
       
		#region Setup

		protected override void SetupUserInterface()
		{
            base.SetupUserInterface();

            // Clearing the guitar editor leaves only the piano, and the null makes the editor
            // binding in SetupBindings a no-op through its null-conditional call.
            instrumentEditorWrapper = null;
            pianoViewWrapper = new PianoViewWrapper {
                IsAutoScroll = true,
                IsToggleKeyMode = false
            };
            // The y constraint centers the piano vertically using its own height, (parent height −
            // piano height) / 2.
            FirstContentLayout.Children.Add(pianoViewWrapper, Constraint.Constant(0), Constraint.RelativeToParent(p => (p.Height - pianoViewWrapper.Height) / 2), Constraint.RelativeToParent(p => p.Width));
            // Because the y constraint depends on the piano's measured height, a size change
            // forces a new layout so the centering is recomputed.
            pianoViewWrapper.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();

            SetupFooter();
		}

        private void SetupFooter()
        {
            // Read once when the page is built, so changing this setting affects only pages
            // created afterwards. When it is false, _chordNameLabel stays null.
            if (App.Locator.InversionsSettingsViewModel.ShowChordName)
            {
                _chordNameLabel = new Label
                {
                    TextColor = Color.White,
                    FontSize = FontService.Instance.GetFontSize(1.2f),
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                };

                SecondContentLayout.Children.Add(_chordNameLabel, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent(p => p.Width));

                _inversionSelector = new ItemSelector<int, InversionCell>
                {
                    ColumnSpacing = 10,
                    RowSpacing = 10,
                    Rows = 3,
                    ItemHeight = 80,
                    AutoCellHeight = true,
                    Padding = new Thickness(10,10,10,10)
                };

                // The selector starts 10 below the label and its height stops 10 short of the
                // bottom: with the label at y 0 and height 30, the selector sits at y 40 with
                // height parent height − 50.
                SecondContentLayout.Children.Add(_inversionSelector, Constraint.Constant(0), Constraint.RelativeToView(_chordNameLabel, (p, v) => v.Y + v.Height + 10), Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToView(_chordNameLabel, (p, v) => p.Height - (v.Y + v.Height + 20)));
            }
            else
            {
                _inversionSelector = new ItemSelector<int, InversionCell>
                {
					ColumnSpacing = 10,
					RowSpacing = 10,
					Rows = 3,
					ItemHeight = 80,
					AutoCellHeight = true,
                    Padding = new Thickness(10, 10, 10, 10),
				};

                SecondContentLayout.Children.Add(_inversionSelector, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToParent(p => p.Height));
            }
        }

		void OnHiglightCorrectAnswer(object sender, ItemEventArgs<int> e)
		{
			// The view model raises this with the correct inversion, and the selector highlights
			// that item.
			_inversionSelector.HighlightedItem = e.Item;
		}

		void InversionSelected(int inversion)
		{
			ViewModel.InversionButtonTouchCommand.Execute(inversion);
		}

		protected override void SetupEventHandlers()
		{
	        base.SetupEventHandlers();

            // Every subscription here has a matching removal in RemoveEventHandlers; because
            // OnAppearing calls this each time the page shows, a missing removal would add a
            // duplicate handler on each return to the page.
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;

			_inversionSelector.ItemSelected += InversionSelected;
			ViewModel.HiglightCorrectAnswer += OnHiglightCorrectAnswer;
		}

		protected override void RemoveEventHandlers()
		{
	        base.RemoveEventHandlers();

            pauseButton.Tap -= HandlePauseTap;
            menuResumeButton.Tap -= HandleMenuResumeTap;

			_inversionSelector.ItemSelected -= InversionSelected;
			ViewModel.HiglightCorrectAnswer -= OnHiglightCorrectAnswer;
		}

        void HandlePauseTap(object sender, EventArgs e)
        {
            // Both the pause button and the menu resume button run the same view model command;
            // only the pause tap also forces the pause overlay to lay out again.
            ViewModel.PauseButtonTouchCommand.Execute(null);
            pauseLayout.ForceLayout();
        }

        void HandleMenuResumeTap(object sender, EventArgs e)
        {
            ViewModel.PauseButtonTouchCommand.Execute(null);
        }

		protected override void SetupBindings()
		{
			base.SetupBindings();
            pianoViewWrapper?.SetBinding<InversionsGameViewModel>(PianoViewWrapper.ChordProperty, vm => vm.CurrentPianoChord, BindingMode.Default);
            instrumentEditorWrapper?.SetBinding<InversionsGameViewModel>(InstrumentEditorWrapper.ChordProperty, vm => vm.CurrentGuitarChord, BindingMode.Default);
            // The label is null when the chord name setting is off, and the null-conditional skips
            // the binding. The selector is always created, so its binding needs no check.
            _chordNameLabel?.SetBinding<InversionsGameViewModel>(Label.TextProperty, vm => vm.CurrentChordName, BindingMode.Default);
            _inversionSelector.SetBinding<InversionsGameViewModel>(ItemSelector<int, InversionCell>.ItemsProperty, vm => vm.AnswersInversions, BindingMode.Default);
        }
		
		#endregion
		
		#region Event Handlers

        protected override void OnAppearing()
        {
            base.OnAppearing();

            SetupEventHandlers();
            // The timer is bound before the game is reset, and on leaving it is unbound and
            // paused, so a hidden page does not keep running the game clock.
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

		#endregion
    }
}
