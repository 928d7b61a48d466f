/*
 * Fills the scales tab of the game chooser with one group whose two items open the same settings
 * page, differing only in the game type they pass.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;

namespace ChordGame
{
    public class GameSelectScalesViewModel : GameSelectBaseViewModel
    {
        public GameSelectScalesViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = AppResources.scales;
        }

        protected override void CreateItems()
        {
            _items.Clear();

            _items.Add(new GameGroup(AppResources.scale_games, new GameItem[]
            {
                CreateNewItem(AppResources.guess_scale, "custom_scale_game", () => _navigationService.NavigateTo("CustomScaleSettingsPage", GameType.CustomScale)),
                CreateNewItem(AppResources.play_scale, "play_scale_game", () => _navigationService.NavigateTo("CustomScaleSettingsPage", GameType.PlayScale)),
            }));

            // The base implementation runs after the groups are added.
            base.CreateItems();
        }
    }
}
