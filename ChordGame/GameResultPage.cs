/*
 * Builds the screen shown after a game: a title, best score and rank in a header, a progress bar,
 * a footer of retry, review and world-top buttons, and a line chart of recent scores. The
 * constructor points the page at the result view model from App.Locator and copies the finished
 * game's type and view model onto it. It then builds the controls, wires their taps, starts
 * loading the score and may show an ad. The chart is filled after the score loads, and only then
 * are the labels and the progress bar bound. Appearing turns the drawer gesture off and logs
 * analytics; disappearing turns it back on.
 */
using System;
using Xamarin.Forms;
using ChordGame.Converters;
using Zendelix.Services;
using Zendelix.Dialogs;
using Microcharts;
using SkiaSharp;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Services;

namespace ChordGame
{
    /// <summary>
    /// Writes into HeaderLayout, MainContentGrid, BackgroundLayout, FirstContentLayout,
    /// SecondContentLayout, FooterLayout and MainLayout, none of which are declared in this class,
    /// and overrides the Setup hooks that BasePage provides.
    /// </summary>
    public class GameResultPage : BasePage
    {
        Label _bestScoreLabel;
        Label _rankLabel;
        GameButton _retryButton;
        GameButton _worldTopButton;
        GameButton _reviewButton;
        Microcharts.Forms.ChartView _lastResultsChartView;
        CustomProgressBarView _progressBar;

        /// <summary>
        /// The game that just ended. Its title, title colors and its HasWorldTop and HasReview
        /// flags decide the header text and which footer buttons are shown and where.
        /// </summary>
        readonly GameBaseViewModel _gameViewModel;

        /// <summary>
        /// Yields null if BindingContext is not a GameResultViewModel, so every use assumes the
        /// constructor has already set it.
        /// </summary>
        GameResultViewModel ViewModel => BindingContext as GameResultViewModel;

        public GameResultPage(GameBaseViewModel gameViewModel)
        {                
            NavigationPage.SetHasNavigationBar(this, false);

            // Must come before the next two lines, because ViewModel reads BindingContext and
            // would be null without it.
            this.BindingContext = App.Locator.GameResultViewModel;
            this._gameViewModel = gameViewModel;
            ViewModel.CurrentGameType = gameViewModel.CurrentGameType;
            ViewModel.GameViewModel = gameViewModel;

            // Must run first: it creates the buttons and the chart view that SetupEventHandlers
            // and PrepareChart use.
            SetupUserInterface();
            SetupEventHandlers();
            // LoadViewModel is async void, so the constructor goes on to ShowAd without waiting
            // for the score to load.
            LoadViewModel();
            ShowAd();
        }

        void ShowAd()
        {
            // Subscribers skip the ad. Otherwise the platform context must implement IHasAds for
            // the cast below to work.
            if (Container.Instance.Resolve<PaymentService>().HasSubscription())
                return;
            
            ((IHasAds)Xamarin.Forms.Forms.Context).TryShowAd();
        }

        async void LoadViewModel()
        {
            // The loading work runs inside LayoutHelper.WithProgress, with the page Content passed
            // to it.
            await LayoutHelper.WithProgress(Content, async () => {
                // Must finish before PrepareChart, which reads GameResultHistory.
                await ViewModel.LoadCurrentScore();
                PrepareChart();
                return true;
            });

            // Bindings are attached only after loading, so the best-score and rank labels stay
            // empty until then.
            SetupBindings();
        }

        void PrepareChart()
        {
            // An empty history gives an empty entry list, and the chart shows no points.
            var entries = new List<Microcharts.Entry>();
            // Takes at most the first ten results, then reverses them, so the first result in
            // GameResultHistory ends up as the rightmost point.
            var history = ViewModel.GameResultHistory.Take(10).ToList();
            history.Reverse();
            for(int i=0; i<history.Count; i++)
            {
                var v = history[i];
                // Each label is the result's position in the full history. With 25 results, ten
                // are taken; i = 0 gives 25 - 10 + 0 + 1 = 16 and i = 9 gives 25. With 4 results
                // the labels run from 1 to 4. For MarathonStaff the score is read as seconds, so
                // 125 shows as "02:05". The format has no hours field, so 3725 also shows as
                // "02:05".
                entries.Add(new Microcharts.Entry(v.Score)
                    { 
                        Label = (ViewModel.GameResultHistory.Count - history.Count + i + 1).ToString(),
                        ValueLabel = ViewModel.CurrentGameType == GameType.MarathonStaff ? TimeSpan.FromSeconds(v.Score).ToString(@"mm\:ss") : v.Score.ToString(),
                        Color = SKColor.Parse("#0FB2E7")
                    });
            }
            // Replaces the chart's entries in one assignment instead of adding to the old ones.
            _lastResultsChartView.Chart.Entries = entries;
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            var titleLabel = new ColoredLabel
            {
                ColoredText = _gameViewModel.ResultScreenTitle,
                TextColors = _gameViewModel.ResultScreenTitleColors,
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = FontService.Instance.GetFontSize(2f),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(5)
            };
            // The title spans the full header width and sits 5% of the header height below its
            // top.
            HeaderLayout.Children.Add(titleLabel,
                Constraint.Constant(0), Constraint.RelativeToParent((p) => { return p.Height * 0.05f; }),
                widthConstraint: Constraint.RelativeToParent((p) => { return p.Width; }));

            // main grid
            MainContentGrid.RowDefinitions = new RowDefinitionCollection {
				new RowDefinition { Height = new GridLength (0.35f, GridUnitType.Star) },
				new RowDefinition { Height = new GridLength (0.65f, GridUnitType.Star) }
			};

            // The back arrow is a square, 3.5% of the screen height on each side.
            var backImg = new Image
            {
                Source = Images.ImageSourceFromFile("iosbackarrow.png"),
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(10),
                WidthRequest = App.ScreenHeight * 0.035f,
                HeightRequest = App.ScreenHeight * 0.035f,
            };
            var backTap = new TapGestureRecognizer();
            // A tap runs BackButtonCommand. This differs from the hardware back button, which pops
            // to root in OnBackButtonPressed.
            backTap.Tapped += (obj, arg) =>
            {
                ViewModel.BackButtonCommand.Execute(null);
            };
            backImg.GestureRecognizers.Add(backTap);
            BackgroundLayout.Children.Add(backImg, Constraint.Constant(10), Constraint.Constant(10));

            // header
            var headerGrid = SetupHeader();
            // The header grid fills the top half of FirstContentLayout.
            FirstContentLayout.Children.Add(headerGrid,
                Constraint.Constant(0), Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent((p) => { return p.Width; }),
                heightConstraint: Constraint.RelativeToParent((p) => { return p.Height * 0.5f; }));

            // separator line
            var sepImg = new Image()
            {
                Source = Images.ImageSourceFromFile("separator_line.png"),
                Aspect = Aspect.Fill
            };
            // The separator goes below the header, with a gap of 3% of the parent height.
            FirstContentLayout.Children.Add(sepImg,
                Constraint.Constant(0), Constraint.RelativeToView(headerGrid, (p, s) => { return s.Y + s.Height + p.Height * 0.03f; }),
                widthConstraint: Constraint.RelativeToParent((p) => { return p.Width; }));

            _progressBar = new CustomProgressBarView
            {
                Color = Colors.MinorButtonColor,
                BackgroundColor = Color.White,
                CornerRadius = 10
            };
            // x is 15% of the width and the width is 70%, so the bar is centered; with a 400-wide
            // parent it starts at 60 and is 280 wide. Its height is twice CornerRadius, which is
            // 20, so the ends are fully round.
            FirstContentLayout.Children.Add(_progressBar,
                Constraint.RelativeToParent((p) => { return p.Width * 0.15f; }),
                Constraint.RelativeToView(sepImg, (p, s) => { return s.Y + s.Height + p.Height * 0.06f; }),
                Constraint.RelativeToParent((p) => { return p.Width - p.Width * 0.3f; }),
                Constraint.RelativeToParent((p) => { return _progressBar.CornerRadius*2;  }));

            _retryButton = new GameButton();
            _retryButton.Button.Text = AppResources.RetryLabel;
            _retryButton.Button.BackgroundColor = Colors.MinorButtonColor;

            // Footer layout has three cases: neither flag set, both set, or exactly one set.
            if(!_gameViewModel.HasWorldTop && !_gameViewModel.HasReview)
            {
                // Only the retry button is shown, centered. Its x uses its own Width, which is not
                // known until it has been laid out once.
                FooterLayout.Children.Add(_retryButton,
                Constraint.RelativeToParent((p) => { return (p.Width / 2) - (_retryButton.Width / 2); }),
                Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.35f; }),
                heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; })); 
                // Laying the footer out again when the button's size changes puts it at the
                // centered x computed from its real width.
                _retryButton.SizeChanged += (sender, e) => {
                    FooterLayout.ForceLayout();
                };
            }
            else if(_gameViewModel.HasWorldTop && _gameViewModel.HasReview)
            {
                // Three buttons, each 25% wide, at 7.5%, 37.5% and 67.5%. That leaves 5% gaps and
                // a 7.5% margin on each side (67.5 + 25 = 92.5).
                FooterLayout.Children.Add(_retryButton,
                Constraint.RelativeToParent((p) => { return p.Width * 0.075f; }),
                Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.25f; }),
                heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; }));
            }
            else
            {
                // Two buttons, each 35% wide: retry at 10% and the other at 55%, giving a 10% gap
                // and 10% margins.
                FooterLayout.Children.Add(_retryButton,
                Constraint.RelativeToParent((p) => { return p.Width * 0.10f; }),
                Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.35f; }),
                heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; }));
            }

            // The review button is always created and added. With HasWorldTop it takes the middle
            // slot of the three-button row; otherwise it takes the right slot of the two-button
            // row.
            if(_gameViewModel.HasWorldTop)
            {
                _reviewButton = new GameButton();
                _reviewButton.Button.Text = AppResources.ReviewLabel;
                _reviewButton.Button.BackgroundColor = Colors.MinorButtonColor;

                FooterLayout.Children.Add(_reviewButton,
                    Constraint.RelativeToParent((p) => { return p.Width * 0.375f; }),
                    Constraint.Constant(0),
                    widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.25f; }),
                    heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; }));
            }
            else
            {
                _reviewButton = new GameButton();
                _reviewButton.Button.Text = AppResources.ReviewLabel;
                _reviewButton.Button.BackgroundColor = Colors.MinorButtonColor;

                FooterLayout.Children.Add(_reviewButton,
                    Constraint.RelativeToParent((p) => { return p.Width * 0.55f; }),
                    Constraint.Constant(0),
                    widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.35f; }),
                    heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; }));
            }
            // It is hidden rather than left out, so SetupEventHandlers can subscribe to its Tap
            // without a null check. With only HasWorldTop set it sits hidden in the middle slot.
            _reviewButton.IsVisible = _gameViewModel.HasReview;

            // The world-top button mirrors the review button. With HasReview it takes the right
            // slot of the three-button row; otherwise it takes the right slot of the two-button
            // row.
            if(_gameViewModel.HasReview)
            {
                _worldTopButton = new GameButton();
                _worldTopButton.Button.Text = AppResources.WorldTopLabel;
                _worldTopButton.Button.BackgroundColor = Colors.MajorButtonColor;

                FooterLayout.Children.Add(_worldTopButton,
                    Constraint.RelativeToParent((p) => { return p.Width * 0.675f; }),
                    Constraint.Constant(0),
                    widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.25f; }),
                    heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; }));
            }
            else
            {
                _worldTopButton = new GameButton();
                _worldTopButton.Button.Text = AppResources.WorldTopLabel;
                _worldTopButton.Button.BackgroundColor = Colors.MajorButtonColor;

                FooterLayout.Children.Add(_worldTopButton,
                    Constraint.RelativeToParent((p) => { return p.Width * 0.55f; }),
                    Constraint.Constant(0),
                    widthConstraint: Constraint.RelativeToParent((p) => { return p.Width * 0.35f; }),
                    heightConstraint: Constraint.RelativeToParent((p) => { return BackgroundLayout.Height * 0.08f; }));
            }
            // With only HasReview set, the world-top button sits hidden at 67.5% and the visible
            // review button holds the 55% slot.
            _worldTopButton.IsVisible = _gameViewModel.HasWorldTop;

            // history chart
            var chart = new LineChart()
            {
                BackgroundColor = SKColors.Transparent,
                LabelTextSize = 40,
                LabelOrientation = Orientation.Vertical,
                ValueLabelOrientation = Orientation.Horizontal,
            };

            // The chart view fills all of SecondContentLayout. Its entries are set later by
            // PrepareChart.
            _lastResultsChartView = new Microcharts.Forms.ChartView
            {
                Chart = chart,
            };
            SecondContentLayout.Children.Add(_lastResultsChartView,
                Constraint.Constant(0),
                Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent(p => p.Width),
                heightConstraint: Constraint.RelativeToParent(p => p.Height));

            AdaptLayout();

            // Called last, after all other content has been added to the layouts.
            LayoutHelper.AddLoadingLayout(MainLayout);
        }

        /// <summary>
        /// Builds a 2 by 3 grid: captions in the top row, values in the bottom row, and a 10%
        /// middle column left empty as a spacer between the best-score and rank halves.
        /// </summary>
        Grid SetupHeader()
        {
            var grid = new Grid
            {
                IsClippedToBounds = true,
                ColumnSpacing = 2,
                RowSpacing = 2,
                Padding = new Thickness(5)
            };


            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5f, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5f, GridUnitType.Star) });

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.45f, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1f, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.45f, GridUnitType.Star) });

            var bestScoreTextLabel = new Label
            {
                Text = AppResources.BestScoreLabel,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize((float)0.85),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            grid.Children.Add(bestScoreTextLabel, 0, 1, 0, 1);

            var rankTextLabel = new Label
            {
                Text = AppResources.RankLabel,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize((float)0.85),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            grid.Children.Add(rankTextLabel, 2, 3, 0, 1);


            // Holds the best-score icon and value side by side, centered in the bottom-left cell.
            var counterStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = (0),
                Spacing = 5,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            grid.Children.Add(counterStack, 0, 1, 1, 2);

            // The icon is a square, 2.4% of the screen height on each side.
            var bestScoreImg = new Image
            {
                Source = Images.ImageSourceFromFile("best_score_icon.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.ScreenHeight * 0.024f,
                HeightRequest = App.ScreenHeight * 0.024f
            };
            counterStack.Children.Add(bestScoreImg);

            // Gets its text only once SetupBindings runs after loading.
            _bestScoreLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            counterStack.Children.Add(_bestScoreLabel);

            _rankLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            grid.Children.Add(_rankLabel, 2, 3, 1, 2);

            return grid;
        }

        protected override void SetupEventHandlers()
        {
            // Each handler just runs the matching view model command with a null parameter, so
            // navigation and game logic live in the view model.
            _retryButton.Tap += (sender, e) => {
                ViewModel.RetryCommand.Execute(null);
            };

            _worldTopButton.Tap += (sender, e) => {
                ViewModel.TopScoresCommand.Execute(null);
            };

            _reviewButton.Tap += (sender, e) => {
                ViewModel.ReviewCommand.Execute(null);
            };
        }

        protected override void SetupBindings()
        {
            // The converter parameter is CurrentGameType, fixed when the binding is made. The
            // constructor has already set it by then.
            var bestScoreBinding = new Binding("BestScore", converter: new BestScoreToTextConverter(), converterParameter: ViewModel.CurrentGameType);
            _bestScoreLabel.SetBinding(Label.TextProperty, bestScoreBinding);

            // The expression overload takes the property name CurrentRank from the lambda; the
            // source is the page's BindingContext.
            _rankLabel.SetBinding<GameResultViewModel>(Label.TextProperty, vm => vm.CurrentRank);

            // The bar's current value follows ScoreToNextRank on the view model.
            _progressBar.SetBinding<GameResultViewModel>(CustomProgressBarView.CurrentValueProperty, vm => vm.ScoreToNextRank);
        }

        protected override bool OnBackButtonPressed()
        {
            // The hardware back button pops the whole navigation stack to root on the main thread.
            // Returning true marks the press as handled, so the default single-page pop does not
            // also happen.
            Device.BeginInvokeOnMainThread(async () => await Navigation.PopToRootAsync());
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Turns the drawer gesture off while this page is shown; OnDisappearing turns it back
            // on with the same message.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);

            // Runs on every appearance, so coming back to this page from another page logs the
            // game statistics again.
            var analytics = Container.Instance.Resolve<AnalyticsCollector>();
            analytics.UpdatePlayedGameStatistics(ViewModel.CurrentGameType);
            analytics.UpdateUserProperties();

            // Called on every appearance, with this page and its Navigation.
            AppRaterDialog.ShowRater(this, Navigation);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Undoes the message sent in OnAppearing, turning the drawer gesture back on.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }
}
