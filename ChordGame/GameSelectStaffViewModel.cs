/*
 * Fills the staff tab of the game chooser with six groups: note guessing, symbols, key signatures,
 * intervals, chords and scales. Each item navigates to a page with a parameter, and several items
 * share one page and differ only in that parameter, such as the four GuessNoteGamePage items.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
    public class GameSelectStaffViewModel : GameSelectBaseViewModel
    {
        public GameSelectStaffViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = AppResources.StaffLabel;
        }

        protected override void CreateItems()
        {
            // Cleared first so a rebuild replaces the groups instead of appending to them.
            _items.Clear();

            _items.Add(new GameGroup(AppResources.GuessNoteLabel, new GameItem[]
            {
                CreateNewItem(AppResources.TrebleLabel, "guessNoteTrebleGameButton", () => _navigationService.NavigateTo("GuessNoteGamePage", GameType.GuessNoteTreble)),
                CreateNewItem(AppResources.BassLabel, "guessNoteBassGameButton", () => _navigationService.NavigateTo("GuessNoteGamePage", GameType.GuessNoteBass)),
                CreateNewItem(AppResources.TrebleAndBassLabel, "guessNoteTrebleAndBassGameButton", () => _navigationService.NavigateTo("GuessNoteGamePage", GameType.GuessNoteTrebleAndBass)),
                CreateNewItem($"{"\U0001F3C3\u200D\u2642\uFE0F"} {AppResources.marathon_label} {"\U0001F3C3\u200D\u2640\uFE0F"}", "staffMarathonGameButton", () => _navigationService.NavigateTo("MarathonGamePage", GameType.MarathonStaff)),
                CreateNewItem($"{AppResources.SurvivalLabel} {"\U0001F480"}", "guessNoteSurvivalGameButton", () => _navigationService.NavigateTo("GuessNoteGamePage", GameType.GuessNoteSurvival)),
                CreateNewItem(AppResources.PracticeLabel, "guessNotePracticeGameButton", () => _navigationService.NavigateTo("GuessNoteSettingsPage", GameType.GuessNotePractice))
            }));

            // Both symbols games share SymbolsGamePage; the game type selects note values or
            // rests.
            _items.Add(new GameGroup(AppResources.SymbolsLabel, new GameItem[]
            {
                CreateNewItem(AppResources.NoteValuesLabel, "noteValuesGameButton", () => _navigationService.NavigateTo("SymbolsGamePage", GameType.NoteValues)),
                CreateNewItem(AppResources.RestsLabel, "restsGameButton", () => _navigationService.NavigateTo("SymbolsGamePage", GameType.Rests))
            }));

            // The four key signature items share one page and differ only in the clef and mode
            // named by their game type.
            _items.Add(new GameGroup(AppResources.KeySignature, new GameItem[]
            {
                CreateNewItem(AppResources.TrebleLabel + " & " + AppResources.MajorLabel, "keySignatureTrebleMajor", () => _navigationService.NavigateTo("KeySignatureGamePage", GameType.KeySignatureTrebleMajor)),
                CreateNewItem(AppResources.BassLabel + " & " + AppResources.MajorLabel, "keySignatureBassMajor", () => _navigationService.NavigateTo("KeySignatureGamePage", GameType.KeySignatureBassMajor)),
                CreateNewItem(AppResources.TrebleLabel + " & " + AppResources.MinorLabel, "keySignatureTrebleMinor",() => _navigationService.NavigateTo("KeySignatureGamePage", GameType.KeySignatureTrebleMinor)),
                CreateNewItem(AppResources.BassLabel + " & " + AppResources.MinorLabel, "keySignatureBassMinor", () => _navigationService.NavigateTo("KeySignatureGamePage", GameType.KeySignatureBassMinor))
            }));

            // Unlike the other items, this passes a PracticeType rather than a GameType to the
            // intervals settings page.
            _items.Add(new GameGroup(AppResources.IntervalsLabel, new GameItem[]
            {
                CreateNewItem(AppResources.PracticeLabel, "practiceGameButton", () => _navigationService.NavigateTo("IntervalsSettingsPage", PracticeType.Default))
            }));

            // Chords practice opens CustomChordsStaffAndEarPageSettings with ChordsStaff, which
            // makes that page build its clef controls.
            _items.Add(new GameGroup(AppResources.ChordsLabel, new GameItem[]
            {
                CreateNewItem(AppResources.MajorOrMinorLabel, "majorOrMinorGameButton", () => _navigationService.NavigateTo("MajorOrMinorGamePage", GameType.MajorOrMinorStaff)),
                CreateNewItem(AppResources.PracticeLabel, "practiceGameButton", () => _navigationService.NavigateTo("CustomChordsStaffAndEarPageSettings", GameType.ChordsStaff)),
            }));

            // Staff scale practice reuses CustomScaleSettingsPage, the page the scales tab opens
            // for its games, with CustomScaleStaff.
            _items.Add(new GameGroup(AppResources.scales, new GameItem[]
            {
                CreateNewItem(AppResources.PracticeLabel, "customChordStaffGameButton", () => _navigationService.NavigateTo("CustomScaleSettingsPage", GameType.CustomScaleStaff)),
            }));

            // The base implementation runs after all groups are added.
            base.CreateItems();
        }
    }
}
