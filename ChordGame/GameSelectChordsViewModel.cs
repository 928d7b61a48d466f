/*
 * Fills the chords tab of the game chooser with a group of chord games and, on piano only, an
 * inversions practice group, then defers to the base class. Each item pairs a localized label and
 * an identifier string with an action that navigates to a page, passing a game type.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;

namespace ChordGame
{
    public class GameSelectChordsViewModel : GameSelectBaseViewModel
    {
        public GameSelectChordsViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = AppResources.ChordsLabel;
        }

        protected override void CreateItems()
        {
            // Clearing first means repeated calls rebuild the groups rather than append to them.
            _items.Clear();

            _items.Add(new GameGroup(AppResources.ChordGames, new GameItem[]
            {
                CreateNewItem(AppResources.TwoChordsLabel, "twoChordsGameButton", () =>_navigationService.NavigateTo("TwoChordsGamePage", GameType.TwoChords)),
                CreateNewItem(AppResources.MajorOrMinorLabel, "majorOrMinorGameButton", () => _navigationService.NavigateTo("MajorOrMinorGamePage", GameType.MinorOrMajor)),
                CreateNewItem(AppResources.MajorChords, "majorChordsGameButton", () => _navigationService.NavigateTo("SelectChordGamePage", GameType.Major)),
                CreateNewItem(AppResources.MinorChords, "minorChordsGameButton", () => _navigationService.NavigateTo("SelectChordGamePage", GameType.Minor)),
                CreateNewItem(AppResources.guess_chord, "custom_chord_game", () => _navigationService.NavigateTo("CustomChordSettingsPage", GameType.CustomChord)),
                CreateNewItem(AppResources.play_chord, "play_chord_game", () => _navigationService.NavigateTo("CustomChordSettingsPage", GameType.PlayChord))
            }));

            // Checked each time CreateItems runs, so the inversions group follows whichever
            // instrument is current then.
            if (App.CurrentInstrument == Instrument.Piano)
            {
                _items.Add(new GameGroup(AppResources.InversionsLabel, new GameItem[]
                {
                    CreateNewItem(AppResources.PracticeLabel, "InversionsPracticeGame", () => _navigationService.NavigateTo("InversionsSettingsPage", GameType.InversionsPractice))
                }));
            }

            // Called last, after the groups are in place.
            base.CreateItems();
        }
    }
}
