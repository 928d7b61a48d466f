/*
 * Holds the shared settings for the chord staff and ear games: game type, clef, type-only flag,
 * and commands that open the game or the library chooser. The game view model and the settings
 * page both reach this instance through App.Locator, so choices made on the settings page are what
 * the next round reads.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
    public class CustomChordsStaffAndEarSettingsViewModel : BaseViewModel
    {
        private const string SettingsKey = "CustomChordStaffGame.Chords";

        ISettingsManager _settingsManager;

        protected GameType currentGameType;
        public GameType CurrentGameType
        {
            get => currentGameType;
            set
            {
                currentGameType = value;
                OnPropertyChanged("CurrentGameType");
            }
        }

        /// <summary>
        /// A fresh list is built on each read from the localized labels, and its order, treble then
        /// bass, is what the clef picker's indexes refer to.
        /// </summary>
        public List<string> Clefs
        {
            get
            {
                var list = new List<string>();
                list.Add(AppResources.TrebleLabel);
                list.Add(AppResources.BassLabel);
                return list;
            }
        }

        public List<string> Orders
        {
            get
            {
                var list = new List<string>();
                list.Add(AppResources.AscendingLabel);
                list.Add(AppResources.DescendingLabel);
                return list;
            }
        }

        public ClefType CurrentClef { get; set; }

        Command practiceButtonTouchCommand;
        public Command PracticeButtonTouchCommand => practiceButtonTouchCommand ?? (practiceButtonTouchCommand = new Command(ExecutePracticeButtonTouchCommand));

        Command _chooseLibraryCommand;
        public Command ChooseLibraryCommand => _chooseLibraryCommand ?? (_chooseLibraryCommand = new Command(ExecuteChooseLibraryCommand));

        public PracticeType PracticeType { get; set; }
        /// <summary>
        /// Defaults to true, so a new session asks for chord types only and records no review items
        /// until the switch is turned off.
        /// </summary>
        public bool PracticeTypes { get; set; } = true;

        public CustomChordsStaffAndEarSettingsViewModel(INavigationService navigationService) : base(navigationService)
        {
            _settingsManager = Container.Instance.Resolve<ISettingsManager>();

            CurrentClef = ClefType.Bass;
        }

        void ExecutePracticeButtonTouchCommand()
        {
            NavigationService.NavigateTo("CustomChordsStaffAndEarGamePage", CurrentGameType);
        }

        void ExecuteChooseLibraryCommand()
        {
            NavigationService.NavigateTo("UserLibrariesPage", UserLibraryType.Chords);
        }
    }
}
