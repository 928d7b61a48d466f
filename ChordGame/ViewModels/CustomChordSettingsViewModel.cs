/*
 * Backs the chord practice settings screen. It holds the chosen game type and two lazily created
 * commands: one opens the game page for that type, the other opens the user libraries page for
 * piano chord libraries.
 */
using ChordGame.Pages;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class CustomChordSettingsViewModel : BaseViewModel
    {
        public bool PracticeTypes { get; set; } = true;

        GameType _currentGameType;
        /// <summary>
        /// The setter raises a change notification so bound views update.
        /// </summary>
        public GameType CurrentGameType
        {
            get => _currentGameType;
            set
            {
                _currentGameType = value;
                OnPropertyChanged("CurrentGameType");
            }
        }

        Command _practiceButtonTouchCommand;
        /// <summary>
        /// The command is created on first access and reused afterwards.
        /// </summary>
        public Command PracticeButtonTouchCommand => _practiceButtonTouchCommand ?? (_practiceButtonTouchCommand = new Command(ExecutePracticeButtonTouchCommand));

        Command _chooseLibraryCommand;
        public Command ChooseLibraryCommand => _chooseLibraryCommand ?? (_chooseLibraryCommand = new Command(ExecuteChooseLibraryCommand));

        public CustomChordSettingsViewModel(INavigationService navigationService) : base(navigationService)
        {
        }


        void ExecutePracticeButtonTouchCommand()
        {
            // Only `CustomChord` and `PlayChord` navigate. Any other game type does nothing.
            switch (CurrentGameType)
            {
                case GameType.CustomChord:
                    NavigationService.NavigateTo("CustomChordGamePage");
                    break;
                case GameType.PlayChord:
                    NavigationService.NavigateTo("PlayChordGamePage");
                    break;
            }
        }

        void ExecuteChooseLibraryCommand()
        {
            // Passes `UserLibraryType.Chords` so the libraries page lists chord libraries.
            NavigationService.NavigateTo("UserLibrariesPage", UserLibraryType.Chords);
        }
    }
}
