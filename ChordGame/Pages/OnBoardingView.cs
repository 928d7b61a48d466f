/*
 * A full-screen onboarding carousel with Next and Get Started buttons in the footer and a Skip
 * button in the header. The carousel's items, position and enabled state are bound to a view model
 * taken from App.Locator. Next moves forward by changing the view model's CurrentPosition, which
 * reaches the carousel through the position binding. Each position the carousel reports is
 * recorded on the view model and decides whether the last-page button set is shown. While the page
 * is visible it sends a message turning the drawer gesture off, and it turns it back on when the
 * page disappears.
 */
using CarouselView.FormsPlugin.Abstractions;
using ChordGame.Controls;
using ChordGame.iOS.Helpers;
using ChordGame.iOS.ViewModels;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class OnBoardingView : BasePage
    {
        private CarouselViewControl _carouselView;
        private GameButton _nextButton;
        private GameButton _getStartedButton;

        private GameButton _skipButton;

        private OnBoardingViewModel ViewModel => BindingContext as OnBoardingViewModel;

        /// <summary>
        /// Unlike the game pages, handlers are wired once here as anonymous lambdas, so they stay
        /// attached for the page's whole lifetime.
        /// </summary>
        public OnBoardingView()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = App.Locator.OnBoardingViewModel;
            SetupUserInterface();
            SetupBindings();
            SetupEventHandlers();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            _carouselView = new CarouselViewControl()
            {
                Margin = 10,
                Orientation = CarouselViewOrientation.Horizontal,
                InterPageSpacing = 10,
                ShowIndicators = true,
                IndicatorsTintColor = Color.White,
                CurrentPageIndicatorTintColor = Colors.MinorButtonColor,
                ItemTemplate = new DataTemplate(typeof(OnBoardingItemView))
            };

            FirstContentLayout.Children.Add(_carouselView,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));

            _nextButton = new GameButton();
            _nextButton.Button.Text = AppResources.NextLabel;
            _nextButton.BackgroundColor = Colors.MinorButtonColor;

            // Sits at 63% of the footer width and spans 27%, ending at 90%. For example, a width
            // of 400 gives x = 252 and width = 108. Height is 5% of App.ScreenHeight, not of the
            // footer.
            FooterLayout.Children.Add(_nextButton,
                Constraint.RelativeToParent(p => p.Width * 0.63),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width * 0.27),
                Constraint.RelativeToParent(p => App.ScreenHeight * 0.05));

            _getStartedButton = new GameButton();
            _getStartedButton.Button.Text = AppResources.GetStartedLabel;
            _getStartedButton.BackgroundColor = Colors.MinorButtonColor;
            // Centred by starting at 25% and spanning 50% of the width. It is shown in place of
            // Next only on the last page.
            FooterLayout.Children.Add(_getStartedButton,
                Constraint.RelativeToParent(p => p.Width * 0.25),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width * 0.5),
                Constraint.RelativeToParent(p => App.ScreenHeight * 0.05));

            _skipButton = new GameButton();
            _skipButton.Button.Text = AppResources.SkipLabel;
            _skipButton.BackgroundColor = Color.Transparent;
            _skipButton.BorderColor = Color.Transparent;

            // Right-aligned in the header: starts at 75% of the width and spans 20%, leaving 5% on
            // the right.
            HeaderLayout.Children.Add(_skipButton,
                Constraint.RelativeToParent(p => p.Width * 0.75),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width * 0.2),
                Constraint.RelativeToParent(p => App.ScreenHeight * 0.05));

            AdaptLayout();
        }

        /// <summary>
        /// Hides the second content area and stretches the first across grid columns 0–1 and rows
        /// 0–1, so the carousel fills the body.
        /// </summary>
        protected override void AdaptLayout()
        {
            base.AdaptLayout();

            SecondContentLayout.IsVisible = false;

            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, 2);
            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, 2);
        }

        protected override void SetupEventHandlers()
        {
            base.SetupEventHandlers();

            _nextButton.Tap += (sender, args) =>
            {
                int position = _carouselView.Position;
                // Stops at the last index. With 4 items, Next works from positions 0 to 2 and does
                // nothing at position 3. It sets the view model, not the carousel, and relies on
                // the Position binding to move the carousel.
                if (position < ViewModel.IntroductionItems.Count - 1)
                {
                    ViewModel.CurrentPosition = position + 1;
                }
            };

            _carouselView.PositionSelected += (sender, args) =>
            {
                ViewModel.SetPageViewed(args.NewValue);
                // Arguments are true only when the new position is the final index (Count - 1).
                // That hides Next, Skip and the page indicators and shows Get Started.
                UpdateButtonsForLastScreen(args.NewValue == ViewModel.IntroductionItems.Count - 1);
            };

            _getStartedButton.Tap += (sender, args) => { ViewModel.GetStartedCommand.Execute(null); };
            _skipButton.Tap += (sender, args) =>
            {
                // The position being left is recorded as skipped before the carousel jumps
                // straight to the last page.
                ViewModel.SetStepSkipped(_carouselView.Position);
                _carouselView.Position = ViewModel.IntroductionItems.Count - 1;
            };
        }

        protected override void SetupBindings()
        {
            base.SetupBindings();

            _carouselView.SetBinding<OnBoardingViewModel>(
                CarouselViewControl.ItemsSourceProperty,
                vm => vm.IntroductionItems);

            _carouselView.SetBinding<OnBoardingViewModel>(
                CarouselViewControl.PositionProperty,
                vm => vm.CurrentPosition);

            _carouselView.SetBinding<OnBoardingViewModel>(
                VisualElement.IsEnabledProperty,
                vm => vm.CarouselViewEnabled);
        }

        void UpdateButtonsForLastScreen(bool isLastScreen)
        {
            _nextButton.IsVisible = !isLastScreen;
            _getStartedButton.IsVisible = isLastScreen;
            _carouselView.ShowIndicators = !isLastScreen;
            _skipButton.IsVisible = !isLastScreen;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Sends false under the "OnDrawerGestureStateChange" key to turn the drawer gesture
            // off while onboarding is on screen. OnDisappearing sends true.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }
}
