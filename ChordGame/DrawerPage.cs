using System;
using ChordGame.Droid;
using Xamarin.Forms;

namespace ChordGame
{
    public class DrawerPage : BasePage
    {
        ImageCircle.Forms.Plugin.Abstractions.CircleImage headerUserImage;
        Label headerUserNameLabel;
        ListView menuItemsListView;
        RelativeLayout headerLayout;

        DrawerViewModel ViewModel => (DrawerViewModel)BindingContext;

        public DrawerPage()
        {
            Title = "ChordIQ";

            Icon = Icon = (FileImageSource)Images.ImageSourceFromFile("icons8_menu.png");

            var vm = App.Locator.DrawerViewModel;

            BindingContext = vm;

            vm.Navigation = Navigation;

            SetupUserInterface();
            SetupEventHandlers();
            SetupBindings();
        }

        protected override void SetupUserInterface()
        {

            BackgroundColor = Colors.DrawerBackgroundColor;

            #region Page Layout
            var mainLayout = new StackLayout
            {
                Padding = 0,
                Spacing = 0,
            };

            Content = mainLayout;

            #region Header Layout
            headerLayout = new RelativeLayout
            {
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start
            };

            mainLayout.Children.Add(headerLayout);

            #region Background Image
            var bgImage = new Image
            {
                Source = Images.ImageSourceFromFile("drawer_header_background.png"),
                IsOpaque = false,
                Aspect = Aspect.AspectFill,
            };

            headerLayout.Children.Add(bgImage,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent((p) => p.Width),
                Constraint.RelativeToParent((p) => p.Height)
            );
            #endregion

            #region UserImage
            headerUserImage = new ImageCircle.Forms.Plugin.Abstractions.CircleImage
            {
                Aspect = Aspect.AspectFit,
            };

            headerLayout.Children.Add(headerUserImage,
                Constraint.RelativeToParent((p) => IsLandscape ? 20 : 30),
                Constraint.RelativeToParent((p) => IsLandscape ? 20 : 30),
                Constraint.RelativeToParent((p) => IsLandscape ? 50 : 90),
                Constraint.RelativeToParent((p) => IsLandscape ? 50 : 90)
            );
            #endregion

            #region Username
            headerUserNameLabel = new Label
            {
                TextColor = Color.White,
    #if __IOS__
                FontSize = 26,
    #else
                FontSize = DependencyService.Get<IScreenScale>().GetScreenScale() > 1f ? 22 : 26,
    #endif
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center
            };

            headerLayout.Children.Add(headerUserNameLabel,
                Constraint.Constant(30),
                Constraint.RelativeToView(headerUserImage, (p, s) => s.Y + s.Height),
                Constraint.RelativeToParent((p) => p.Width - 40),
                Constraint.RelativeToView(headerUserImage, (p, s) => p.Height - (s.Y + s.Height))
            );
            #endregion

            #endregion

            #region Menu items list
            menuItemsListView = new ListView
            {
                Header = new Label { HeightRequest = 0 },
                Footer = new Label { HeightRequest = 0 },
                ItemTemplate = new DataTemplate(typeof(MenuItemCell)),
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = BackgroundColor
            };

            mainLayout.Children.Add(menuItemsListView);
            #endregion

            #endregion

        }

        protected override void AdaptLayout()
        {
            headerLayout.HeightRequest = IsLandscape ? 130 : 200;

            var safeAreaPadding = DependencyService.Get<IDisplayInfo>().GetSafeAreaInsets();

            menuItemsListView.Margin = new Thickness(safeAreaPadding.Left, 0, safeAreaPadding.Right, 0);
        }

        void SetupEventHandlers()
        {
            menuItemsListView.ItemSelected += (sender, e) =>
            {
                menuItemsListView.SelectedItem = null;
                if (e.SelectedItem != null)
                {
                    var menuItem = e.SelectedItem as MenuItem;
                    if (menuItem != null)
                    {
                        if (menuItem.OnItemTouched != null)
                        {
                            if (!menuItem.Text.Equals(ViewModel.TrainingItemText))
                            {
                                MessagingCenter.Send<object>(this, "OnHideDrawer");
                            }
                            menuItem.OnItemTouched();
                        }
                    }
                }
            };

            App.GlobalChangesApplied += OnGlobalChangesApplied;
        }

        void OnGlobalChangesApplied(object sender, EventArgs e)
        {
            ((DrawerViewModel)BindingContext).UpdateMenuItems();
        }


        void SetupBindings()
        {
            headerUserImage.SetBinding(Image.SourceProperty, new Binding(nameof(DrawerViewModel.UserImageName)));

            headerUserNameLabel.SetBinding(Label.TextProperty, new Binding(nameof(DrawerViewModel.UserName)));

            menuItemsListView.SetBinding(ListView.ItemsSourceProperty, new Binding(nameof(DrawerViewModel.MenuItems)));
        }
    }
}
