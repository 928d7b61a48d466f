/*
 * Holds the choices for a note-guessing practice session, namely game type, octave range, clef and
 * note display mode, starting at octave 4 to 4, treble clef and staff display. Two commands act on
 * these: one starts the game page with GameType, and the other opens note selection for the shared
 * game view model.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Views;
using Zendelix.Extensions;
using Zendelix.Helpers;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class GuessNoteSettingsViewModel : BaseViewModel
    {      
        Command practiceButtonTouchCommand;
        Command _chooseNotesCommand;
        private NoteDisplayMode _currentNoteDisplayMode;
        
        public GameType GameType { get; set; }
        /// <summary>
        /// A public field rather than a property; its order is staff first, then name.
        /// </summary>
        public List<string> NoteDisplayModes;
        /// <summary>
        /// Returns a new list on each read, holding octave numbers 2 to 6 as strings.
        /// </summary>
        public List<string> Octaves => new List<string> {"2", "3", "4", "5", "6"};
        public List<string> Clefs => new List<string> { AppResources.TrebleLabel, AppResources.BassLabel, AppResources.TrebleAndBassLabel };
        /// <summary>
        /// These auto-properties raise no change notification, unlike CurrentNoteDisplayMode.
        /// </summary>
        public int CurrentStartOctave { get; set; }
        public int CurrentEndOctave { get; set; }
        public ClefType CurrentClefType { get; set; }

        public NoteDisplayMode CurrentNoteDisplayMode
        {
            get => _currentNoteDisplayMode;
            set
            {
                _currentNoteDisplayMode = value;
                OnPropertyChanged("CurrentNoteDisplayMode");
            }
        }

        public Command PracticeButtonTouchCommand => practiceButtonTouchCommand ?? (practiceButtonTouchCommand = new Command(ExecutePracticeButtonTouchCommand)); 

        public Command ChooseNotesCommand => _chooseNotesCommand ?? (_chooseNotesCommand = new Command(ExecuteChooseNotesCommand));

        public GuessNoteSettingsViewModel(INavigationService navigationService) : base(navigationService)
        {
            NoteDisplayModes = new List<string> { AppResources.StaffLabel, AppResources.NameLabel };
            CurrentStartOctave = 4;
            CurrentEndOctave = 4;
            CurrentClefType = ClefType.Treble;
            CurrentNoteDisplayMode = NoteDisplayMode.Staff;
        }

        void ExecutePracticeButtonTouchCommand()
        {
            // The game page opens only when CheckRedirectIfLite returns true.
            if (CheckRedirectIfLite())
            {
				NavigationService.NavigateTo("GuessNoteGamePage", GameType);
			}
        }

        void ExecuteChooseNotesCommand()
        {
            // Note selection edits the GuessNoteGameViewModel instance taken from the service
            // locator, requires at least two notes and goes back when done.
            NavigationService.NavigateTo("SelectNotesPage", new ChordGame.Pages.SelectNotesPageArgs()
            {
                Model = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<GuessNoteGameViewModel>(),
                ShouldGoBack = true,
                MinNumberOfItems = 2
            });
        }
    }
}
