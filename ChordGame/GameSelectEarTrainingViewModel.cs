/*
 * Builds the ear-training game menu as three groups: note guessing, intervals and chords. Each
 * item navigates to a page key and passes a game or practice type, which the target page is built
 * with.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;

namespace ChordGame
{
    public class GameSelectEarTrainingViewModel : GameSelectBaseViewModel
    {
        public GameSelectEarTrainingViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = AppResources.EarTrainingLabel;
        }

        /// <summary>
        /// Clears the list first, so calling this again rebuilds the groups instead of adding to
        /// them. The base call runs last, after all the groups are in place.
        /// </summary>
        protected override void CreateItems()
        {
            _items.Clear();

            // Treble and Bass open the game page directly, while Practice opens a settings page
            // first.
            _items.Add(new GameGroup(AppResources.GuessNoteLabel, new GameItem[]
            {
                CreateNewItem(AppResources.TrebleLabel, "earGuessNoteTrebleGameButton", () => _navigationService.NavigateTo("GuessNoteGamePage", GameType.EarGuessNoteTreble)),
                CreateNewItem(AppResources.BassLabel, "earGuessNoteBassGameButton", () => _navigationService.NavigateTo("GuessNoteGamePage", GameType.EarGuessNoteBass)),
                CreateNewItem(AppResources.PracticeLabel, "earGuessNotePracticeGameButton", () => _navigationService.NavigateTo("GuessNoteSettingsPage", GameType.EarGuessNotePractice))
            }));

            // This item passes a PracticeType instead of a GameType, so the target page must
            // accept that type.
            _items.Add(new GameGroup(AppResources.IntervalsLabel, new GameItem[]
            {
                CreateNewItem(AppResources.PracticeLabel, "earIntervalsGameButton", () => _navigationService.NavigateTo("IntervalsSettingsPage", PracticeType.Ear))
            }));

            _items.Add(new GameGroup(AppResources.ChordsLabel, new GameItem[]
            {
                CreateNewItem(AppResources.PracticeLabel, "earChordsGameButton", () => _navigationService.NavigateTo("CustomChordsStaffAndEarPageSettings", GameType.ChordsEarPractice))
            }));

            base.CreateItems();
        }
    }
}
