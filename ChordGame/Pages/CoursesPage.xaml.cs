/*
 * Shows the course list from the shared CoursesPageViewModel taken from App.Locator, with a 30 dp
 * black courses icon as the page icon. Course loading starts each time the page appears and stops
 * when it disappears.
 */
using System;
using ChordGame.ViewModels;
using Zendelix.Graphics;
using Zendelix.Helpers;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace ChordGame.Pages
{
    public partial class CoursesPage : BasePage
    {
        private CoursesPageViewModel ViewModel => BindingContext as CoursesPageViewModel;

        public CoursesPage()
        {
            InitializeComponent();
            IconImageSource = ImageSource.FromStream(() =>
                Elements.Courses(ScreenHelper.DpToPx(30), Color.Black.ToPlatform()).ToStream());
            BindingContext = App.Locator.CoursesPageViewModel;
        }

        protected override void AdaptLayout()
        {
            base.AdaptLayout();
            
            // Landscape shows two columns and portrait shows one. The remaining-items threshold
            // uses the same number, so it equals one full row in either orientation.
            CoursesCollection.ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                Span = IsLandscape ? 2 : 1,
            };
            CoursesCollection.RemainingItemsThreshold = IsLandscape ? 2 : 1;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.StartLoadingCourses();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.StopLoading();
        }
    }
}
