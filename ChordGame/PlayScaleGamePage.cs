/*
 * Builds the play-the-scale screen. A scrollable piano in toggle-key mode fills the content area,
 * and the footer shows the scale to play on a button placed beside or above a label that lists
 * wrong notes. Pressed keys go straight to PlayCustomScaleGameViewModel.OnPianoNotesChanged, and
 * the view model asks this page to clear the keyboard through the ResetInstrumentState message.
 * OnAppearing wires the handlers, the timer, the size listener and that subscription, then starts
 * a new game; OnDisappearing undoes each of them. AdaptLayout rearranges the footer for landscape
 * or portrait whenever the page size changes.
 */
using Android.Graphics;
using Zendelix.Sequencer;
using Xamarin.Forms;

namespace ChordGame
{
    public sealed class PlayScaleGamePage : GameBasePage
    {
        GameButton currentScaleGameButton;
        Command startGameCommand;
        ColoredLabel incorrectNotesLabel;
        PlayCustomScaleGameViewModel ViewModel => BindingContext as PlayCustomScaleGameViewModel;

        /// <summary>
        /// Set once the footer label and button exist; until then, AdaptLayout positions only the
        /// content layouts.
        /// </summary>
        bool footerInitComplete;

        /// <summary>
        /// Footer share of the screen: 25% in landscape, 20% in portrait.
        /// </summary>
        protected override float FooterCoef => IsLandscape ? 0.25f : 0.2f; 

        public PlayScaleGamePage()
        {
            BindingContext = App.Locator.PlayCustomScaleGameViewModel;
            ViewModel.CurrentGameType = GameType.PlayScale;

            // Controls must exist before SetupBindings, which binds the footer button, the label
            // and the piano without null checks.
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
            instrumentEditorWrapper = null;
            // Toggle-key mode lets keys be selected and deselected to build the set of notes the
            // view model checks.
            pianoViewWrapper = new PianoViewWrapper { IsToggleKeyMode = true, ScrollEnabled = true, IsAutoScroll = false };
            // The piano is centred vertically; an area 500 high and a piano 300 high give y = 100.
            // SizeChanged re-runs the layout because y depends on the piano's own height.
            FirstContentLayout.Children.Add(pianoViewWrapper,
                                            Constraint.Constant(0),
                                            Constraint.RelativeToParent(p => (p.Height - pianoViewWrapper.Height) / 2),
                                            Constraint.RelativeToParent(p => p.Width));
            pianoViewWrapper.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
        }

        void SetupFooter()
        {
            SetupFooterGrid();

            // Two equal rows and two equal columns. The label and button are added without
            // positions and are placed by AdaptLayout according to orientation.
            Grid scaleGrid = new Grid()
            {
                IsClippedToBounds = true,
                ColumnSpacing = 2,
                RowSpacing = 2,
                Padding = new Thickness(5),
                RowDefinitions = {
                    new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                },
                ColumnDefinitions = {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
                }
            };

            incorrectNotesLabel = new ColoredLabel
            {
                FontSize = FontService.Instance.GetFontSize(1.5f),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Colors.MajorButtonColor
            };

            currentScaleGameButton = new GameButton
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Colors.MinorButtonColor
            };

            scaleGrid.Children.Add(incorrectNotesLabel);
            scaleGrid.Children.Add(currentScaleGameButton);

            // Left 0, right 2, top 0, bottom 1: the grid spans both footer columns in the first
            // row.
            footerGrid.Children.Add(scaleGrid, 0, 2, 0, 1);

            // The flag is set before AdaptLayout so that this call also places the new label and
            // button.
            footerInitComplete = true;

            AdaptLayout();
        }

        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();
            pauseButton.Tap += HandlePauseTap;
            menuResumeButton.Tap += HandleMenuResumeTap;
            if (pianoViewWrapper != null)
            {
                // NotesChanged is a single delegate, assigned rather than added, so repeated
                // appearances keep only one callback.
                pianoViewWrapper.NotesChanged = ViewModel.OnPianoNotesChanged;
            }
            if (instrumentEditorWrapper != null)
            {
                instrumentEditorWrapper.NotesChanged = ViewModel.OnGuitarNotesChanged;
            }
        }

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

        protected override void SetupBindings()
        {
            base.SetupBindings();
            // Bound through the GameButton's inner Button so the shown text follows
            // CurrentScaleName.
            currentScaleGameButton.Button.SetBinding(Button.TextProperty, (PlayCustomScaleGameViewModel vm) => vm.CurrentScaleName);
            pianoViewWrapper.SetBinding(PianoViewWrapper.AutoScrollToNoteProperty, (PlayCustomScaleGameViewModel vm) => vm.AutoScrollToNote);
            incorrectNotesLabel.SetBinding(Label.TextProperty, (PlayCustomScaleGameViewModel vm) => vm.IncorrectNotes);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupEventHandlers();
            ViewModel.BindTimer();
            // The explicit reset is needed because NewScale inside ResetGame sends
            // ResetInstrumentState before the subscription below is registered, so this page would
            // miss that first message.
            ResetInstrumentState();
            ViewModel.ResetGame();

            // Added here and removed in OnDisappearing, so a hidden page does not re-run
            // AdaptLayout on size changes.
            SizeChanged += OnSizeChanged;

            // Later rounds clear the keyboard through this message, which NewScale sends for each
            // new scale.
            MessagingCenter.Subscribe<object>(this, "ResetInstrumentState", (s) =>
            {
                ResetInstrumentState();
            });
        }

        protected override void AdaptLayout()
        {
            base.AdaptLayout();

            // The piano takes the whole two-by-two content area, and the second content layout is
            // hidden.
            SecondContentLayout.IsVisible = false;

            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, 2);
            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, 2);

            if (!footerInitComplete)
            {
                return;
            }

            // Landscape puts the label on the left and the button on the right, each spanning both
            // rows. The button margin is 10% of screen width horizontally and 5% vertically, so a
            // width of 1000 gives 100 and 50.
            if (IsLandscape)
            {
                Grid.SetRow(incorrectNotesLabel, 0);
                Grid.SetRowSpan(incorrectNotesLabel, 2);
                Grid.SetColumn(incorrectNotesLabel, 0);
                Grid.SetColumnSpan(incorrectNotesLabel, 1);

                Grid.SetRow(currentScaleGameButton, 0);
                Grid.SetRowSpan(currentScaleGameButton, 2);
                Grid.SetColumn(currentScaleGameButton, 1);
                Grid.SetColumnSpan(currentScaleGameButton, 1);
                currentScaleGameButton.Margin = new Thickness(App.ScreenWidth * 0.1, App.ScreenWidth * 0.05);
            }
            else
            {
                // Portrait puts the label on top and the button below, each spanning both columns.
                // The margin is 7.5% and 3% of screen width, so a width of 1000 gives 75 and 30.
                Grid.SetRow(incorrectNotesLabel, 0);
                Grid.SetRowSpan(incorrectNotesLabel, 1);
                Grid.SetColumn(incorrectNotesLabel, 0);
                Grid.SetColumnSpan(incorrectNotesLabel, 2);

                Grid.SetRow(currentScaleGameButton, 1);
                Grid.SetRowSpan(currentScaleGameButton, 1);
                Grid.SetColumn(currentScaleGameButton, 0);
                Grid.SetColumnSpan(currentScaleGameButton, 2);

                currentScaleGameButton.Margin = new Thickness(App.ScreenWidth * 0.075, App.ScreenWidth * 0.03);
            }
        }

        void OnSizeChanged(object sender, System.EventArgs e)
        {
            AdaptLayout();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            RemoveEventHandlers();
            ViewModel.UnbindTimer();
            ViewModel.PauseTimer();

            SizeChanged -= OnSizeChanged;

            // Unsubscribing stops the view model's ResetInstrumentState messages from reaching
            // this page while it is off screen.
            MessagingCenter.Unsubscribe<object>(this, "ResetInstrumentState");
        }
    }
}
