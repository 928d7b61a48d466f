/*
 * Builds a screen for reviewing a finished game one answer at a time. It shows one instrument view
 * chosen by game type, the correct answer, a donut chart of wrong answers, and next/previous
 * buttons. The constructor sets the game type, then builds the layout, wires taps, binds to the
 * view-model, and sets CurrentPosition to 0 last. Setting the position last means any change
 * notifications it raises reach views and handlers that are already attached. The chart is the one
 * view refreshed by a PropertyChanged handler instead of a binding.
 */
using System;
using System.ComponentModel;
using Microcharts;
using Microcharts.Forms;
using SkiaSharp;
using Tonica;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class GameReviewPage : BasePage
    {
        /// <summary>
        /// Visibility of both buttons is bound to HasNext and HasPrevious, so a hidden button
        /// cannot be tapped past either end of the answers.
        /// </summary>
        private GameButton _nextButton;
        private GameButton _previousButton;

        /// <summary>
        /// Clipping container for the single instrument view, so a view taller or wider than its
        /// slot does not spill over the labels.
        /// </summary>
        private RelativeLayout _instrumentWrapperLayout;

        /// <summary>
        /// The switch in SetupUserInterface creates at most one of these instrument fields, and the
        /// rest stay null. That is why SetupBindings reaches them through null-conditional calls.
        /// </summary>
        private StaffViewWrapper _staffViewWrapper;

        private Label _correctAnswerLabel;

        /// <summary>
        /// Entries are assigned directly from the view-model's ChartEntries change notification
        /// rather than through a binding.
        /// </summary>
        private DonutChart  _wrongAnswersChart;

        private PlayButton _playButton;
        private PianoViewWrapper _pianoViewWrapper;
        private InstrumentEditorWrapper _instrumentEditorWrapper;

        /// <summary>
        /// Uses an "as" cast, so this is null if BindingContext holds any other type. The
        /// constructor sets it before the first use.
        /// </summary>
        private ViewModels.GameReviewViewModel ViewModel => BindingContext as ViewModels.GameReviewViewModel;
        /// <summary>
        /// CurrentGameType must be set before SetupUserInterface, because the instrument switch
        /// reads it. Bindings must exist before CurrentPosition is set.
        /// </summary>
        public GameReviewPage(GameType gameType)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = App.Locator.GameReviewViewModel;

            ViewModel.CurrentGameType = gameType;

            SetupUserInterface();
            SetupEventHandlers();
            SetupBindings();

            ViewModel.CurrentPosition = 0;
        }

        protected override void SetupUserInterface()
        {
            // Outer absolute layout holds the background layout full-size, using the proportional
            // rectangle 0,0,1,1 with all flags. This lets the loading overlay be stacked above it
            // at the end.
            var baseOutsideLayout = new AbsoluteLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand

            };

            var mainLayout = BuildLayoutWithBackgroundImage("background_image.png");
            baseOutsideLayout.Children.Add(mainLayout, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            Content = baseOutsideLayout;

            var reviewLabel = new Label()
            {
                TextColor = Colors.MinorButtonColor,
                Text = AppResources.ReviewLabel,
                FontSize = FontService.Instance.GetFontSize(2),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            // Title area starts 5% down and is 30% of the page height tall.
            mainLayout.Children.Add(reviewLabel,

                Constraint.Constant(0),
                Constraint.RelativeToParent((parent) => parent.Height * .05),
                Constraint.RelativeToParent((parent) => parent.Width),
                Constraint.RelativeToParent((parent) => parent.Height * .3));

            // Sized from screen height rather than page size. For example, a screen height of 800
            // gives a 28-unit square.
            var backButton = new Image
            {
                Source = Images.ImageSourceFromFile("iosbackarrow.png"),
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(10),

                WidthRequest = App.ScreenHeight * .035,
                HeightRequest = App.ScreenHeight * .035
            };

            var backButtonTap = new TapGestureRecognizer();
            backButtonTap.Tapped += (object sender, EventArgs args) =>
            {
                ViewModel.BackButtonCommand.Execute(null);
            };
            backButton.GestureRecognizers.Add(backButtonTap);

            mainLayout.Children.Add(backButton, Constraint.Constant(10), Constraint.Constant(10));

            _instrumentWrapperLayout = new RelativeLayout
            {
                IsClippedToBounds = true
            };
            // Instrument slot spans 14% to 44% of page height. On a 1000-unit-tall page it sits at
            // y=140 with height 300.
            mainLayout.Children.Add(_instrumentWrapperLayout, Constraint.Constant(0),
                Constraint.RelativeToParent((parent) => parent.Height * .14),

                Constraint.RelativeToParent((parent) => parent.Width),
                Constraint.RelativeToParent((parent) => parent.Height * .3));

            // No default branch, so a type outside these four leaves the slot empty and every
            // instrument field null.
            switch (ViewModels.GameReviewViewModel.GetInstrumentType(ViewModel.CurrentGameType))
            {
                case ReviewInstrumentType.StaffView:

                    _staffViewWrapper = new StaffViewWrapper() { };

                    // Staff takes the middle 75% of the width, leaving 12.5% on each side. Y
                    // centres on its own height, which reads -1 before the first measure, so the
                    // SizeChanged handler re-runs the constraints once a real size is known.
                    _instrumentWrapperLayout.Children.Add(_staffViewWrapper,
                        Constraint.RelativeToParent((parent) => parent.Width * .125),
                        Constraint.RelativeToParent((parent) => ((parent.Height - _staffViewWrapper.Height)) / (double)2),

                        Constraint.RelativeToParent((parent) => parent.Width * .75),
                        Constraint.RelativeToParent((parent) => parent.Height)

                    );
                    _staffViewWrapper.SizeChanged += (sender, e) =>
                    {
                        _instrumentWrapperLayout.ForceLayout();
                    };
                    break;
                case ReviewInstrumentType.PlayButton:

                    _playButton = new PlayButton();
                    _playButton.Tap += (sender, e) =>
                    {
                        ViewModel.PlayButtonTouchedCommand.Execute(null);
                    };

                    // Fixed 60x60 and centred. In a 400x300 slot, x=(400-60)/2=170 and
                    // y=(300-60)/2=120.
                    _instrumentWrapperLayout.Children.Add(_playButton,

                        Constraint.RelativeToParent((parent) => ((parent.Width - _playButton.Width)) / (double)2),
                        Constraint.RelativeToParent((parent) => ((parent.Height - _playButton.Height)) / (double)2),

                        Constraint.Constant(60),
                        Constraint.Constant(60)

                    );

                    _playButton.SizeChanged += (sender, e) =>
                    {
                        _instrumentWrapperLayout.ForceLayout();
                    };

                    break;
                case ReviewInstrumentType.Piano:

                    _pianoViewWrapper = new PianoViewWrapper() { IsAutoScroll = true, IsToggleKeyMode = false};


                    // No height constraint, so the piano keeps its own height and is placed a
                    // third of the leftover space down. In a 300 slot with a 180-tall piano,
                    // y=(300-180)/3=40.
                    _instrumentWrapperLayout.Children.Add(_pianoViewWrapper, 
                        Constraint.Constant(0),
                        Constraint.RelativeToParent((parent) => ((parent.Height - _pianoViewWrapper.Height)) / 3),

                        Constraint.RelativeToParent((parent) => parent.Width)

                 );
                    _pianoViewWrapper.SizeChanged += (sender, e) =>
                    {
                        _instrumentWrapperLayout.ForceLayout();
                    };
                    break;

                case ReviewInstrumentType.CurrentInstrument:

                    // Picks a view from the app's current instrument. Piano gets a piano view, and
                    // anything else gets the guitar editor. The unused field is set to null
                    // explicitly.
                    if (App.CurrentInstrument == Instrument.Piano)
                    {
                        _instrumentEditorWrapper = null;

                        _pianoViewWrapper = new PianoViewWrapper() { IsAutoScroll = true, IsToggleKeyMode = false };


                        _instrumentWrapperLayout.Children.Add(_pianoViewWrapper,
                            Constraint.Constant(0),
                            Constraint.RelativeToParent((parent) => ((parent.Height - _pianoViewWrapper.Height)) / 2),

                            Constraint.RelativeToParent((parent) => parent.Width)
                        );

                        _pianoViewWrapper.SizeChanged += (sender, e) =>
                        {
                            _instrumentWrapperLayout.ForceLayout();
                        };
                    }
                    else
                    {
                        _pianoViewWrapper = null;

                        // String count and tuning notes come from the currently selected tuning.
                        // It is shown in view mode with 6 frets. It fills the slot with
                        // constant-origin constraints, so no SizeChanged re-layout is attached.
                        _instrumentEditorWrapper = new InstrumentEditorWrapper("Guitar", App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings, App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray(),false)
                        {
                            FretsToShowCount = 6,
                            IsViewMode = true
                        };

                        _instrumentWrapperLayout.Children.Add(_instrumentEditorWrapper,
                            Constraint.Constant(0),
                            Constraint.Constant(0),

                            Constraint.RelativeToParent((parent) => parent.Width),
                            Constraint.RelativeToParent((parent) => parent.Height)
                        );
                    }

                    break;
            }
            _correctAnswerLabel = new Label()
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.5f),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.StartAndExpand

            };
            // Correct-answer text sits at 46% of the height with a 9% band. Its text comes from
            // the CorrectAnswerString binding.
            mainLayout.Children.Add(_correctAnswerLabel,

                Constraint.Constant(0),
                Constraint.RelativeToParent((parent) => parent.Height * .46),

                Constraint.RelativeToParent((parent) => parent.Width),
                Constraint.RelativeToParent((parent) => parent.Height * .09));


            var numberIncorrectLabel = new Label()
            {
                TextColor = Color.White,
                Text = AppResources.IncorrectLabel,
                FontSize = FontService.Instance.GetFontSize(1.5f),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            // Incorrect heading band starts at 54%, just below the correct-answer band.
            mainLayout.Children.Add(numberIncorrectLabel,

                Constraint.Constant(0),
                Constraint.RelativeToParent((parent) => parent.Height * .54),

                Constraint.RelativeToParent((parent) => parent.Width),
                Constraint.RelativeToParent((parent) => parent.Height * .09));

            // Animation is off, and labels are white on a transparent background over the page
            // image.
            _wrongAnswersChart = new DonutChart { BackgroundColor = SKColors.Transparent, LabelColor = SKColors.White, IsAnimated = false, LabelTextSize = 40 };

      

            var incorrectResultsPieChart = new ChartView()
            {
                Chart = _wrongAnswersChart

            };
            // Chart is inset 2.5% from the left and 95% wide, spanning 60% to 85% of the height.
            mainLayout.Children.Add(incorrectResultsPieChart,
                Constraint.RelativeToParent((p) => p.Width * .025),
                Constraint.RelativeToParent((p) => p.Height * .6),
                Constraint.RelativeToParent((p) => (p.Width * .95)),
                Constraint.RelativeToParent((p) => p.Height * .25)
                );


            _nextButton = new GameButton();
            _nextButton.Button.Text = AppResources.NextLabel;
            _nextButton.Button.BackgroundColor = Colors.MinorButtonColor;
            // Both buttons are 35% wide. Next starts at 55% of the width and Previous at 10%,
            // leaving equal margins. Their tops sit at 89% of the height, with 9% height, so they
            // end at 98%.
            mainLayout.Children.Add(_nextButton,
                Constraint.RelativeToParent((parent) => parent.Width * .55),
                Constraint.RelativeToParent((parent) => parent.Height - (parent.Height * .11)),

                Constraint.RelativeToParent((parent) => parent.Width * .35),
                Constraint.RelativeToParent((parent) => parent.Height * .09)

            );

            _previousButton = new GameButton();
            _previousButton.Button.Text = AppResources.PreviousLabel;
            _previousButton.Button.BackgroundColor = Colors.MinorButtonColor;
            mainLayout.Children.Add(_previousButton,
                Constraint.RelativeToParent((parent) => parent.Width * .1),
                Constraint.RelativeToParent((parent) => parent.Height - (parent.Height * .11)),

                Constraint.RelativeToParent((parent) => parent.Width * .35),
                Constraint.RelativeToParent((parent) => parent.Height * .09)
            );

            // Added last to the outer layout so the loading overlay is drawn above everything
            // added before it.
            LayoutHelper.AddLoadingLayout(baseOutsideLayout);
        }

        protected override void SetupBindings()
        {
            // Paths are property names resolved against BindingContext. The nameof calls keep them
            // in step with the view-model.
            _nextButton.SetBinding(IsVisibleProperty, nameof(ViewModel.HasNext));
            _previousButton.SetBinding(IsVisibleProperty, nameof(ViewModel.HasPrevious));
            _correctAnswerLabel.SetBinding(Label.TextProperty, nameof(ViewModel.CorrectAnswerString));

            
            // Only the view created by the switch is non-null, so only its bindings take effect.
            // The staff binds CurrentChord, while the piano binds CurrentPianoChord.
            _staffViewWrapper?.SetBinding(StaffViewWrapper.SemitoneOctavesProperty, nameof(ViewModel.CurrentNotes));
            _staffViewWrapper?.SetBinding(StaffViewWrapper.StaveModeProperty, nameof(ViewModel.StaveMode));
            _staffViewWrapper?.SetBinding(StaffViewWrapper.KeySignatureProperty, nameof(ViewModel.CurrentSignature));
            _staffViewWrapper?.SetBinding(StaffViewWrapper.ChordProperty, nameof(ViewModel.CurrentChord));
            _staffViewWrapper?.SetBinding(StaffViewWrapper.ScaleProperty, nameof(ViewModel.CurrentPianoScale));
            _staffViewWrapper?.SetBinding(StaffViewWrapper.SymbolProperty, nameof(ViewModel.CurrentSymbol));

            _pianoViewWrapper?.SetBinding(PianoViewWrapper.ScaleProperty, nameof(ViewModel.CurrentPianoScale));
            _pianoViewWrapper?.SetBinding(PianoViewWrapper.ChordProperty, nameof(ViewModel.CurrentPianoChord));

            // The guitar editor takes its own chord property, CurrentGuitarChord, separate from
            // the piano's.
            _instrumentEditorWrapper?.SetBinding(InstrumentEditorWrapper.ChordProperty, nameof(ViewModel.CurrentGuitarChord));

            // The chart is refreshed by hand because entries are set on the chart object, not
            // bound. Only a ChartEntries change triggers it. The handler is attached before the
            // constructor sets CurrentPosition.
            ViewModel.PropertyChanged += (object sender, PropertyChangedEventArgs args) =>
            {
                if (args.PropertyName == nameof(ViewModels.GameReviewViewModel.ChartEntries))
                {
                    _wrongAnswersChart.Entries = ViewModel.ChartEntries;

                    
                }
            };
        }

        protected override void SetupEventHandlers()
        {
            // Taps forward to the view-model commands with a null parameter. Position changes and
            // the resulting updates all happen in the view-model.
            _nextButton.Tap += (object sender, EventArgs args) =>
            {
                ViewModel.NextButtonCommand.Execute(null);
            };

            _previousButton.Tap += (object sender, EventArgs args) =>
            {
                ViewModel.PreviousButtonCommand.Execute(null);
            };
        }
    }
}
