/*
 * Builds a scrollable page of tile buttons from a view model whose Items are named groups of
 * entries. Each group gets an optional bold heading, a separator image and a wrap layout of
 * buttons. Tapping a button runs that entry's Command. When the app raises GlobalChangesApplied,
 * the page clears the whole list and rebuilds it from the view model's current items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Droid;
using ChordGame.Layout;
using ChordGame.Models;
using Xamarin.Forms;

using CarouselView.FormsPlugin.Abstractions;

namespace ChordGame
{
    public class GameSelectPage : BasePage
    {
        /// <summary>
        /// Null if the binding context is some other type; RefreshLayout reads Items through this,
        /// so the context must be set first, as the constructor does.
        /// </summary>
        private GameSelectBaseViewModel ViewModel => BindingContext as GameSelectBaseViewModel;

        StackLayout container;
        float buttonHeight;

        public GameSelectPage(string automationId, GameSelectBaseViewModel vm)
        {
            Title = vm.Title;

            AutomationId = $"tab_{automationId}";

            BindingContext = vm;

            vm.Navigation = Navigation;

            // Must run after BindingContext is assigned, because it ends in RefreshLayout, which
            // reads ViewModel.Items.
            SetupUserInterface();
            SetupEventHandlers();
        }

        /// <summary>
        /// Appends one section to container and returns its still-empty wrap layout for the caller
        /// to fill; a null or empty label adds no heading.
        /// </summary>
        WrapLayout CreateItemContainer(string label)
        {
            if (!string.IsNullOrEmpty(label))
            {
                container.Children.Add(new Label
                {
                    Text = label,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = DependencyService.Get<IDisplayInfo>().CalculateFontSize(1.1f),
                    Margin = new Thickness(10, 0, 0, 0),
                });
            }
            // Separator width is 60% of App.ScreenWidth, e.g. 216 on a 360-wide screen.
            container.Children.Add(
                new Image
                {
                    Source = Images.ImageSourceFromFile("separator_line.png"),
                    Aspect = Aspect.Fill,
                    WidthRequest = (App.ScreenWidth * .6f)
                });
            var wrapLayout = new WrapLayout
            {
                ColumnSpacing = 10,
                RowSpacing = 10,
            };
            var wrapLayoutContainer = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(10, 10, 10, 10)
            };
            wrapLayoutContainer.Children.Add(wrapLayout);
            container.Children.Add(wrapLayoutContainer);
            return wrapLayout;
        }

        protected override void SetupUserInterface()
        {
            var layout = BuildLayoutWithBackgroundImage("background_image.png");
            Content = layout;

            // Converted once per UI build and reused as every button's HeightRequest.
            buttonHeight = DependencyService.Get<IDisplayInfo>().PrepareXFUnit(70);

            var scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical
            };

            container = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 10,
                Padding = new Thickness(10, 10, 10, 10),
            };

            scrollView.Content = container;

            layout.Children.Add(scrollView,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent((p) => p.Width),
                Constraint.RelativeToParent((p) => p.Height)
            );

            RefreshLayout();
        }

        void RefreshLayout()
        {
            // ToList takes a copy first, so removing children does not alter the collection being
            // enumerated.
            foreach (var item in container.Children.ToList())
            {
                container.Children.Remove(item);
            }
            foreach (var group in ViewModel.Items)
            {
                WrapLayout layout = CreateItemContainer(group.Name);

                foreach (var btn in group)
                {
                    // Width is a third of App.ScreenWidth, e.g. 120 on a 360-wide screen.
                    MainMenuButton btnView = new MainMenuButton(btn.Name)
                    {
                        AutomationId = btn.AutomationId,
                        HeightRequest = buttonHeight,
                        WidthRequest = App.ScreenWidth / 3
                    };

                    // The lambda captures this iteration's btn, so each button runs its own
                    // entry's Command with a null parameter.
                    btnView.Tap += (sender, e) =>
                    {
                        btn.Command.Execute(null);
                    };
                    layout.Children.Add(btnView);
                }
            }

            // Makes the container re-measure after all its children have been replaced.
            container.ForceLayout();
        }


        protected override void SetupEventHandlers()
        {
            App.GlobalChangesApplied += OnGlobalChangesApplied;
        }

        void OnGlobalChangesApplied(object sender, EventArgs e)
        {
            RefreshLayout();
        }
    }
}
