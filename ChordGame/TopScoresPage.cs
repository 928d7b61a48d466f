/*
 * Shows the world leaderboard for the current game. At the top is a header with the game's
 * coloured result title, an instrument label and a three-row top list; below are a list bound to
 * NearestScores and a share button. The constructor wires the shared TopScoresViewModel to the
 * given game view model, builds the views, attaches handlers and starts loading. The list bindings
 * are set only after loading finishes. Loading runs under LayoutHelper.WithProgress, which relies
 * on the indicator that SetupUserInterface adds to the root AbsoluteLayout. Tapping a row opens
 * that user's profile in the browser.
 */
using System;
using ChordGame.Controls;
using static Zendelix.Services.FontService;
using Xamarin.Forms;
using Zendelix.Services;

namespace ChordGame
{
    public class TopScoresPage : BasePage
    {
        private ChordGame.Controls.ListViewEx topScoresListView, nearestScoresListView;
        private RelativeLayout backgroundLayout;
        private GameButton shareButton;

        /// <summary>
        /// Supplies the header's title text and colours.
        /// </summary>
        private GameBaseViewModel _gameViewModel;

        private TopScoresViewModel ViewModel
        {
            get { return BindingContext as TopScoresViewModel; }
        }

        public TopScoresPage(GameBaseViewModel gameViewModel)
        {
            this.Title = AppResources.WorldTopLabel;

            // BindingContext must be set before the ViewModel property is used, since that
            // property simply casts BindingContext.
            this.BindingContext = App.Locator.TopScoresViewModel;
            this._gameViewModel = gameViewModel;
            this.ViewModel.CurrentGameType = gameViewModel.CurrentGameType;
            this.ViewModel.GameViewModel = gameViewModel;

            // SetupUserInterface must run before LoadViewModel so the indicator and background
            // layout exist when WithProgress searches the content.
            SetupUserInterface();
            SetupEventHandlers();

            LoadViewModel();
        }

        /// <summary>
        /// Because this is async void, the constructor does not wait for it. After the load,
        /// bindings are set and ForceLayout recomputes the relative constraints for the filled
        /// lists.
        /// </summary>
        async void LoadViewModel()
        {
            await LayoutHelper.WithProgress(this.Content, async () =>
            {
                await ViewModel.LoadTopScores();
                return true;
            });
            SetupBindings();
            this.backgroundLayout.ForceLayout();
        }

        protected override void SetupUserInterface()
        {
            // The background layout is the root's only child at this point, so Children[0] below
            // reads it back as a RelativeLayout. It is also the first non-indicator child, which
            // WithProgress hides.
            this.Content = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,

                Children = {
                    { BuildLayoutWithBackgroundImage("background_image.png"), new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All }
                }
            };

            var rootLayout = this.Content as AbsoluteLayout;
            this.backgroundLayout = rootLayout.Children[0] as RelativeLayout;

            var scoresTitle = SetupHeader();

            // The header spans 90% of the width, inset 5% from the left and 1% from the top; its
            // height comes from its content.
            this.backgroundLayout.Children.Add(scoresTitle,
                                   Constraint.RelativeToParent(p => p.Width * 0.05),
                                   Constraint.RelativeToParent(p => p.Height * 0.01),
                                   Constraint.RelativeToParent(p => p.Width * 0.9)
                                  );
            var headerSeparatorLine = new Image
            {
                Source = Images.ImageSourceFromFile("separator_line.png"),
                Aspect = Aspect.Fill
            };
            this.backgroundLayout.Children.Add(headerSeparatorLine,
                              Constraint.Constant(0),
                              Constraint.RelativeToView(scoresTitle, (p, s) => s.Y + s.Height + p.Height * 0.03),
                              Constraint.RelativeToParent(p => p.Width)
                             );

            this.shareButton = new GameButton();
            this.shareButton.Button.Text = AppResources.share;
            this.shareButton.Button.BackgroundColor = Colors.MinorButtonColor;
            
            // Size changes trigger ForceLayout so that constraints depending on this view's size
            // and on other views' positions are evaluated again.
            this.shareButton.SizeChanged += (sender, e) => this.backgroundLayout.ForceLayout();
            // The button sits 15% above the bottom at 60% width and 9% height, so with a 1000-unit
            // parent it covers y 850 to 940.
            this.backgroundLayout.Children.Add(this.shareButton,
                                          Constraint.RelativeToParent(p => p.Width * 0.2),
                                          Constraint.RelativeToParent(p => p.Height - (p.Height * 0.15)),
                                          Constraint.RelativeToParent(p => p.Width * 0.6),
                                          Constraint.RelativeToParent(p => p.Height * 0.09)
                                        );
            
            this.nearestScoresListView = new ChordGame.Controls.ListViewEx(ListViewCachingStrategy.RecycleElement)
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Header = new Label { HeightRequest = 0 },
                Footer = new Label { HeightRequest = 0 },

                ItemTemplate = new DataTemplate(typeof(TopScoreCell)),

                SeparatorColor = Colors.MajorButtonColor,
                SeparatorVisibility = SeparatorVisibility.Default,
                RowHeight = (int)(App.ScreenHeight * 0.06f)
            };
            this.nearestScoresListView.SizeChanged += (sender, e) => this.backgroundLayout.ForceLayout();

            // The height fills the space from the list's top down to 3% above the button. With
            // parent height 1000 and list Y 400, that gives 1000 - 400 - 150 - 30 = 420.
            this.backgroundLayout.Children.Add(
                this.nearestScoresListView,
                Constraint.RelativeToParent(p => p.Width * 0.05),
                Constraint.RelativeToView(headerSeparatorLine, (p, s) => s.Y + s.Height + p.Height * 0.03),
                Constraint.RelativeToParent(p => p.Width * 0.9),
                Constraint.RelativeToParent(p => p.Height - this.nearestScoresListView.Y - (p.Height * 0.15) - (p.Height * 0.03)));

            // Puts the hidden indicator into the root, next to the background layout, for
            // WithProgress in LoadViewModel.
            LayoutHelper.AddLoadingLayout(rootLayout);
        }

        /// <summary>
        /// Clearing SelectedItem fires ItemSelected again with a null item, which the null check
        /// ignores. Clearing also lets the same row be tapped again.
        /// </summary>
        private void ScoresListViewItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = (TopScoreItem)e.SelectedItem;

            if (item != null && item.User != null)
            {
                // Builds the profile address from a fixed site base and the selected user's
                // username.
                Device.OpenUri(new Uri(string.Format("{0}/user/{1}", "https://www.musicsite.example", item.User.Username)));
            }

            ((ListView)sender).SelectedItem = null;
        }

        private StackLayout SetupHeader()
        {
            var headerStackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 5
            };

            var resultTitle = new ColoredLabel {
                ColoredText = _gameViewModel.ResultScreenTitle,
                TextColors  = _gameViewModel.ResultScreenTitleColors,
                FontSize  = FontService.Instance.GetFontSize(2f),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            headerStackLayout.Children.Add(resultTitle);

            // The description uses the piano label for Instrument.Piano and the guitar label for
            // every other instrument.
            var resultDesc = new Label {
                Text  = $"{(App.CurrentInstrument == Instrument.Piano ? AppResources.PianoLabel : AppResources.GuitarLabel)} {AppResources.WorldTopLabel}",
                TextColor = Color.White,
                FontSize  = FontService.Instance.GetFontSize(1.3f),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            headerStackLayout.Children.Add(resultDesc);

            // The height fits exactly three rows plus one unit: a screen height of 800 gives rows
            // of 48 and a height of 145.
            this.topScoresListView = new ChordGame.Controls.ListViewEx(ListViewCachingStrategy.RecycleElement)
            {
                HeightRequest = (App.ScreenHeight * 0.06f) * 3 + 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Header = new Label { HeightRequest = 0 },
                Footer = new Label { HeightRequest = 0 },

                ItemTemplate = new DataTemplate(typeof(TopScoreCell)),

                SeparatorColor = Colors.MajorButtonColor,
                SeparatorVisibility = SeparatorVisibility.Default,
                RowHeight = (int)(App.ScreenHeight * 0.06f)
            };
            headerStackLayout.Children.Add(topScoresListView);

            return headerStackLayout;
        }

        protected override void SetupEventHandlers()
        {
            this.topScoresListView.ItemSelected += this.ScoresListViewItemSelected;
            this.nearestScoresListView.ItemSelected += this.ScoresListViewItemSelected;
            // The button is hidden only while Execute runs synchronously and is shown again when
            // Execute returns.
            this.shareButton.Tap += (sender, e) =>
            {
                this.shareButton.IsVisible = false;
                this.ViewModel.ShareTopCommand.Execute(null);
                this.shareButton.IsVisible = true;
            };
        }

        /// <summary>
        /// Both lists bind through the page's BindingContext, the TopScoresViewModel.
        /// </summary>
        protected override void SetupBindings()
        {
            this.topScoresListView.SetBinding<TopScoresViewModel>(ItemsView<Cell>.ItemsSourceProperty, vm => vm.TopScores);
            this.nearestScoresListView.SetBinding<TopScoresViewModel>(ItemsView<Cell>.ItemsSourceProperty, vm => vm.NearestScores);
        }

        /// <summary>
        /// Sends false on OnDrawerGestureStateChange while the page is visible and true when it
        /// leaves, so the two overrides work as a pair.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }
}
