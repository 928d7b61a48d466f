/*
 * Holds the inversions settings: the game type and a chord-name flag. The practice command opens
 * the game page with CurrentGameType as its navigation parameter, but only when
 * CheckRedirectIfLite returns true. The other command opens the chord libraries page.
 */
using ChordGame.Models;
using ChordGame.ViewModels;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class InversionsSettingsViewModel : BaseViewModel
    {
        private GameType _currentGameType;
        private Command _practiceButtonTouchCommand;
        private Command _chooseLibraryCommand;

        public GameType CurrentGameType
        {
            get => _currentGameType;
            set
            {
                _currentGameType = value;
                OnPropertyChanged(nameof(CurrentGameType));
            }
        }

        /// <summary>
        /// A plain auto-property, so changing it raises no property-changed notification.
        /// </summary>
        public bool ShowChordName { get; set; }

        public Command PracticeButtonTouchCommand => _practiceButtonTouchCommand ?? (_practiceButtonTouchCommand = new Command(ExecutePracticeButtonTouchCommand));

        public Command ChooseLibraryCommand => _chooseLibraryCommand ?? (_chooseLibraryCommand = new Command(ExecuteChooseLibraryCommand));

        public InversionsSettingsViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        private void ExecutePracticeButtonTouchCommand()
        {
            // Navigation happens only when CheckRedirectIfLite returns true.
            if (CheckRedirectIfLite())
            {
                NavigationService.NavigateTo("InversionsGamePage", CurrentGameType);
            }
        }

        private void ExecuteChooseLibraryCommand()
        {
            NavigationService.NavigateTo("UserLibrariesPage", UserLibraryType.Chords);
        }
    }
}
