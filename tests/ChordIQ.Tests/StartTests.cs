/*
 * Checks start-up routing: a harness that has not been onboarded first shows the onboarding view,
 * and after a restart the navigation root holds the three-child bottom tabs with game selection
 * showing.
 */
using System.Linq;
using ChordGame;
using ChordGame.Pages;
using Xamarin.Forms;
using Xunit;

namespace ChordIQ.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunShowsOnboardingAndASecondRunTheMainTabs()
        {
            using (var app = AppHarness.Start(onboarded: false))
            {
                Assert.IsType<OnBoardingView>(app.App.MainPage);
                // After the restart the root must be a NavigationPage, or the cast below throws.
                app.Restart();
                var tabs = Assert.IsType<BottomTabsPage>(((NavigationPage)app.App.MainPage).CurrentPage);
                Assert.Equal(3, tabs.Children.Count);
                Assert.IsType<GameSelectPage>(app.Shown);
            }
        }
    }
}
