/*
 * Backs the scale practice settings screen. It holds the chosen game type and clef (bass by
 * default) plus two lazily created commands. The practice command opens the scale game page
 * matching the game type, and the library command opens the user libraries page for scale
 * libraries.
 */
using ChordGame.Pages;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class CustomScaleSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// A new list is built on each read, with the treble label first and the bass label second.
        /// </summary>
        public List<string> Clefs
        {
            get
            {
                List<string> res = new List<string>();
                res.Add(AppResources.TrebleLabel);
                res.Add(AppResources.BassLabel);
                return res;
            }
        }

        public bool PracticeTypes { get; set; } = true;

        /// <summary>
        /// Unlike `CurrentGameType`, this property raises no change notification.
        /// </summary>
        public ClefType CurrentClef { get; set; }

        GameType _currentGameType;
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
        /// Both commands are created on first access and cached in their fields.
        /// </summary>
        public Command PracticeButtonTouchCommand => _practiceButtonTouchCommand ?? (_practiceButtonTouchCommand = new Command(ExecutePracticeButtonTouchCommand));

        Command _chooseLibraryCommand;
        public Command ChooseLibraryCommand => _chooseLibraryCommand ?? (_chooseLibraryCommand = new Command(ExecuteChooseLibraryCommand));

        public CustomScaleSettingsViewModel(INavigationService navigationService) : base(navigationService)
        {
            CurrentClef = ClefType.Bass;
        }
            

        void ExecutePracticeButtonTouchCommand()
        {
            switch (CurrentGameType)
            {
                // Staff and plain custom scale games share one page, which receives the game type
                // to tell them apart. `PlayScale` opens its own page without a parameter, and
                // other types do nothing.
                case GameType.CustomScaleStaff:
                case GameType.CustomScale:
                    NavigationService.NavigateTo("CustomScaleGamePage", CurrentGameType);
                    break;
                case GameType.PlayScale:
                    NavigationService.NavigateTo("PlayScaleGamePage");
                    break;
            }
        }

        void ExecuteChooseLibraryCommand()
        {
            // Passes `UserLibraryType.Scales` so the libraries page lists scale libraries.
            NavigationService.NavigateTo("UserLibrariesPage", UserLibraryType.Scales);
        }
    }
}
