/*
 * Runs a chord-identification round: each chord is drawn at random from the game service as major
 * or minor, its name is shown, and it is played on piano or guitar. The player's piano note
 * selection or guitar fingering is then checked against it. ResetGame sets the leaderboard and
 * result title before starting the first chord. Every verdict goes through OnCorrectAnswer or
 * OnIncorrectAnswer, which broadcast a result popup through MessagingCenter and clear
 * canPressAnswer. Answering stays blocked until ContinueGame sets canPressAnswer again, and after
 * a correct answer ContinueGame also resets the instrument view and plays a new chord.
 */
using ChordIQLocalization;
using ChordGame.ContentPopupControl;
using ChordGame.CustomControl;
using ChordGame.CustomModels;
using ChordIQ.Model;
using ChordIQ.Services;
using GalaSoft.MvvmLight.Views;
using Zendelix.Sequencer;
using Zendelix.Services;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ChordGame
{
    public class SelectChordGameViewModel : GameBaseViewModel
    {
        string _currentChordName;
        public string CurrentChordName
        {
            get { return _currentChordName; }
            set
            {
                _currentChordName = value;
                OnPropertyChanged(nameof(CurrentChordName));
            }
        }

        /// <summary>
        /// A new dictionary is built on every access, so callers always get these four entries; any
        /// other type and instrument pair makes the indexer in ResetGame throw
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary
        {
            get
            {
                var dict = new Dictionary<LeaderBoardIdInfo, string>();
                dict.Add(new LeaderBoardIdInfo(GameType.Major, Instrument.Piano), "LEADERBOARD_ID_MAJOR_PIANO");
                dict.Add(new LeaderBoardIdInfo(GameType.Major, Instrument.Guitar), "LEADERBOARD_ID_MAJOR_GUITAR");
                dict.Add(new LeaderBoardIdInfo(GameType.Minor, Instrument.Piano), "LEADERBOARD_ID_MINOR_PIANO");
                dict.Add(new LeaderBoardIdInfo(GameType.Minor, Instrument.Guitar), "LEADERBOARD_ID_MINOR_GUITAR");
                return dict;
            }
        }

        public SelectChordGameViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        /// <summary>
        /// Leaderboard and title are set after the base reset, and NewChord runs last so the first
        /// chord follows the current game type and instrument.
        /// </summary>
        public override void ResetGame()
        {
            base.ResetGame();

            var info = new LeaderBoardIdInfo(CurrentGameType, App.CurrentInstrument);

            LeaderBoardId = AvailableLeaderBoardIdDictionary[info];

            if (CurrentGameType == GameType.Major)
            {
                ResultScreenTitleColors = new Color[] {  Colors.MajorButtonColor };
                ResultScreenTitle = AppResources.MajorChords;
            }
            else
            {
                ResultScreenTitleColors = new Color[] {  Colors.MinorButtonColor };
                ResultScreenTitle = AppResources.MinorChords;
            }

            NewChord();
        }

        void NewChord()
        {
            //taking a new random chord in selected scale
            if (CurrentGameType == GameType.Major)
            {
                gameService.NewMajor();
            }
            else
            {
                gameService.NewMinor();
            }
            //showing random chord title
            CurrentChordName = gameService.CurrentRoot?.ToString() + " " + gameService.CurrentChord.LongNames[0];
            if (App.CurrentInstrument == Instrument.Piano)
            {
                //play the new piano chord
                
                EventChord eChord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot);
                _playerHelper.PlayPianoChord(eChord, 5);
            }
            else
            {
                //play the new guitar chord
                GuitarChordsService.GuitarChordDescriptor gChord = gameService.GuitarChords[0];
                _playerHelper.PlayGuitarChord(gChord, GuitarTuning);
            }
        }

        /// <summary>
        /// Runs on every selection change: a shorter selection fails MatchFormulas on length but
        /// gives no verdict either, so with a three-note chord two notes wait silently, three are
        /// judged, and four fail at once.
        /// </summary>
        public void OnPianoNotesChanged(int[] selectedNotes)
        {
            int[] chordNotes = gameService.CurrentFormula;
            

            //if the user selected more notes than the chord has - incorrect
            if (selectedNotes.Length > chordNotes.Length)
            {
                OnIncorrectAnswer();
                return;
            }

            if (MatchFormulas(chordNotes, selectedNotes))
            {
                //if all notes are selected, the selection is correct
                if (selectedNotes.Length == chordNotes.Length)
                {
                    OnCorrectAnswer();
                }
            }
            else
            {
                //if all notes are selected, but the selection is incorrest
                if (selectedNotes.Length == chordNotes.Length)
                {
                    OnIncorrectAnswer();
                }
            }

            
        }

        private bool MatchFormulas(int[] chordNotes, int[] selectedNotes)
        {
            if (chordNotes.Length != selectedNotes.Length)
            {
                return false;
            }

            // The formula is passed to ShiftFormula only when some interval is negative; C# %
            // keeps the dividend's sign, so -5 % 12 stays -5 and could never equal a selected
            // pitch class.
            var shift = chordNotes.Any(t => t < 0) ? 12 : 0;
            if (shift > 0)
            {
                ChordService.ShiftFormula(chordNotes, shift);
            }

            // Reducing to pitch classes ignores octave: 16 becomes 4, so a selection of 0, 4, 19
            // matches a formula of 0, 4, 7 in any order.
            var chordNotesBaseOct = chordNotes.Select(c => c % 12).ToArray();
            var selectedNotesBaseOct = selectedNotes.Select(s => s % 12).ToArray();

            // True when every chord pitch class occurs in the selection; with equal lengths this
            // requires the same set of classes.
            return !chordNotesBaseOct.Except(selectedNotesBaseOct).Any();
        }

        /// <summary>
        /// Unlike the piano check, strings are compared position by position with exact values and
        /// no octave reduction, and the first identical voicing wins. A null or unmatched fingering
        /// scores as incorrect and immediately moves to a new chord.
        /// </summary>
        public void CheckGuitarChord(int[] notesPressed)
        {
			if (notesPressed != null)
			{
				foreach (var chord in gameService.GuitarChords)
				{
				    if (chord.Notes.Length == notesPressed.Length)
				    {
				        var match = true;
				        for (var i = 0; i < notesPressed.Length; i++)
				        {
				            if (notesPressed[i] != chord.Notes[i])
				            {
				                match = false;
    				            break;
				            }
				        }
				        if (match)
				        {
				            OnCorrectAnswer();
				            return;
				        }
				    }
				}
			}
            OnIncorrectAnswer();
            NewChord();
        }

        public override void ContinueGame(bool isCorrect)
        {
            // On an incorrect answer the same chord is kept so the player can try it again.
            if (isCorrect)
            {
                MessagingCenter.Send<object>(this, "ResetInstrumentState");
                NewChord();
            }
            canPressAnswer = true;
        }

        void OnIncorrectAnswer()
        {
            // canPressAnswer is tested first, so the short-circuit skips TryUpdateScore while a
            // result popup is pending.
            if (canPressAnswer && TryUpdateScore(false))
            {
                canPressAnswer = false;
                MessagingCenter.Send<object, bool>(this, "ShowResultPopup", false);
            }

        }

        void OnCorrectAnswer()
        {
            if (canPressAnswer && TryUpdateScore(true))
            {
                canPressAnswer = false;
                MessagingCenter.Send<object, bool>(this, "ShowResultPopup", true);
            }
        }

    }
}
