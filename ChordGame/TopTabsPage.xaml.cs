/*
 * Builds the games tab as a top-tabbed page holding five game chooser pages, each given a key
 * string and its view model from App.Locator. Analytics user properties are refreshed whenever the
 * tab appears.
 */
using Zendelix.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChordGame
{
    public partial class TopTabsPage : Naxam.Controls.Forms.TopTabbedPage
    {
        public TopTabsPage()
        {
            InitializeComponent();

            Icon = (FileImageSource)Images.ImageSourceFromFile("icons8_game_controller.png");

            // Tabs appear in the order these pages are added.
            Children.Add(new GameSelectPage("staff", App.Locator.GameSelectStaffViewModel));
            Children.Add(new GameSelectPage("chords", App.Locator.GameSelectChordsViewModel));
            Children.Add(new GameSelectPage("scales", App.Locator.GameSelectScalesViewModel));
            Children.Add(new GameSelectPage("ear_training", App.Locator.GameSelectEarTrainingViewModel));
            Children.Add(new GameSelectPage("sing_or_play", App.Locator.GameSelectSingOrPlayViewModel));
        }

        protected override void OnAppearing()
        {
            Container.Instance.Resolve<AnalyticsCollector>().UpdateUserProperties();
        }
    }
}
