/*
 * Builds a layered layout for the page. An AbsoluteLayout holds a background image layout, and
 * over it a grid stacks the header, a two-by-two content grid and the footer. The two content
 * areas share the content grid; AdaptLayout, run on every size change, puts them side by side in
 * landscape and one above the other in portrait. The hooks are empty virtual methods; CleanUp runs
 * only when the page disappears after leaving the navigation stack.
 */
using System;
using Xamarin.Forms;
using Zendelix.Services;

namespace ChordGame
{
    // Base of the app's pages: a background image with header, two content areas and a footer.
    // Subclasses call SetupUserInterface, SetupBindings and SetupEventHandlers themselves.
    public class BasePage : ContentPage
    {
        protected AbsoluteLayout MainLayout;
        protected RelativeLayout BackgroundLayout;
        protected RelativeLayout HeaderLayout;
        protected RelativeLayout FirstContentLayout;
        protected RelativeLayout SecondContentLayout;
        protected RelativeLayout FooterLayout;
        protected Grid MainContentGrid;

        public BasePage()
        {
            // SizeChanged can fire before SetupUserInterface has built the grid; AdaptLayout
            // returns early in that case.
            SizeChanged += (sender, e) => AdaptLayout();
        }

        public Action CustomBackButtonAction { get; set; }

        /// <summary>
        /// These services are resolved from the container on every access and are not cached.
        /// </summary>
        public ILocalization Localization => Resolve<ILocalization>();

        public Workspace Workspace => Resolve<Workspace>();

        public Player Player => Resolve<Player>();

        public static bool IsLandscape
        {
            get
            {
                var page = Application.Current?.MainPage;
                // A page that has not been laid out yet has width and height of zero or less, so
                // the screen size stored on App is used instead.
                if (page != null && page.Width > 0 && page.Height > 0)
                {
                    return page.Width > page.Height;
                }
                return App.ScreenWidth > App.ScreenHeight;
            }
        }

        public T Resolve<T>()
        {
            return Container.Instance.Resolve<T>();
        }

        public static RelativeLayout BuildLayoutWithBackgroundImage(string imageName = "background_image.png")
        {
            var layout = new RelativeLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Colors.BackgroundColor
            };
            var image = new Image
            {
                Source = ImageSource.FromFile(imageName),
                Aspect = Aspect.AspectFill
            };
            // The image is pinned to the full size of the layout; AspectFill crops it instead of
            // letterboxing.
            layout.Children.Add(image,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
            return layout;
        }

        protected virtual void SetupUserInterface()
        {
            MainLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            BackgroundLayout = BuildLayoutWithBackgroundImage("background_image.png");
            // The proportional rectangle 0,0,1,1 with all flags set makes the background fill the
            // whole page.
            MainLayout.Children.Add(BackgroundLayout, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            Content = MainLayout;

            // The Auto, Star, Auto rows give the header and footer their content height and leave
            // the rest to the content grid.
            var backgroundGrid = new Grid
            {
                IsClippedToBounds = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            BackgroundLayout.Children.Add(backgroundGrid,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));

            HeaderLayout = new RelativeLayout { IsClippedToBounds = true };
            // Column span 0–1 and row span 0–1 place the header in the top row.
            backgroundGrid.Children.Add(HeaderLayout, 0, 1, 0, 1);

            MainContentGrid = new Grid
            {
                IsClippedToBounds = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            FirstContentLayout = new RelativeLayout { IsClippedToBounds = true };
            SecondContentLayout = new RelativeLayout { IsClippedToBounds = true };
            // The content grid goes into the middle row, the only row that stretches.
            backgroundGrid.Children.Add(MainContentGrid, 0, 1, 1, 2);
            MainContentGrid.Children.Add(FirstContentLayout);
            // Both areas start at cell 0,0; AdaptLayout gives them their real cells.
            MainContentGrid.Children.Add(SecondContentLayout);

            FooterLayout = new RelativeLayout { IsClippedToBounds = true };
            // The footer goes into the bottom row.
            backgroundGrid.Children.Add(FooterLayout, 0, 1, 2, 3);
        }

        protected virtual void AdaptLayout()
        {
            // The method exits when SetupUserInterface has not run yet.
            if (MainContentGrid == null)
            {
                return;
            }

            // In landscape, the first area takes column 0 across both rows and the second takes
            // column 1 across both rows. In portrait, the first takes row 0 across both columns
            // and the second takes row 1.
            var landscape = IsLandscape;
            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, landscape ? 1 : 2);
            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, landscape ? 2 : 1);

            Grid.SetColumn(SecondContentLayout, landscape ? 1 : 0);
            Grid.SetColumnSpan(SecondContentLayout, landscape ? 1 : 2);
            Grid.SetRow(SecondContentLayout, landscape ? 0 : 1);
            Grid.SetRowSpan(SecondContentLayout, landscape ? 2 : 1);
        }

        protected virtual void SetupBindings()
        {
        }

        protected virtual void SetupEventHandlers()
        {
        }

        protected virtual void RemoveEventHandlers()
        {
        }

        protected virtual void CleanUp()
        {
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Popped pages free what they drew.
            if (Navigation != null && !System.Linq.Enumerable.Contains(Navigation.NavigationStack, this))
            {
                CleanUp();
            }
        }
    }
}
