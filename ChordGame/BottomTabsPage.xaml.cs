/*
 * Builds the app's bottom tab bar and runs the leaderboard's local score sync when constructed.
 * While visible, it jumps back to the first tab whenever an "OnHideDrawer" message arrives.
 */
using Zendelix.Helper;
using System;
using Xamarin.Forms;

namespace ChordGame
{
    public partial class BottomTabsPage : TabbedPage
    {
        public BottomTabsPage()
        {
            InitializeComponent();

            LeaderboardHelper.SyncLocalScores();

            // Titles are assigned by position, so the XAML children must come in games, courses,
            // menu order.
            Children[0].Title = AppResources.games;
            Children[1].Title = AppResources.courses;
            Children[2].Title = AppResources.menu;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            Analytics.TrackView("MainPage");

            MessagingCenter.Subscribe<object>(this, "OnHideDrawer", (s) =>
            {
                CurrentPage = Children[0];
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<object>(this, "OnHideDrawer");
        }
    }
}
