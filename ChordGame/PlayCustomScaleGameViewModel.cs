/*
 * Drives the play-the-scale game. NewScale picks a scale from the user's selected scale library,
 * names it, sets where the piano scrolls and clears earlier feedback. It also tells the page,
 * through a ResetInstrumentState message, to clear its keys. Each change of pressed piano keys
 * arrives in OnPianoNotesChanged, which waits until as many keys are pressed as the scale formula
 * has notes. It then scores the attempt, and a wrong attempt lists the wrong notes.
 * OnCorrectAnswer and OnIncorrectAnswer score at most once per round and request the result popup.
 */
using System.Linq;
using Zendelix.Services;
using Zendelix.Services.Scales;
using static Zendelix.Services.GuitarChordsService;
using Zendelix.Sequencer;
using Xamarin.Forms;

namespace ChordGame
{
    public class PlayCustomScaleGameViewModel : GameBaseViewModel
    {
        protected string currentScaleName;
        public string CurrentScaleName
        {
            get
            {
                return currentScaleName;
            }
            set
            {
                currentScaleName = value;
                OnPropertyChanged("CurrentScaleName");
            }
        }

        int _autoScrollToNote;
        public int AutoScrollToNote
        {
            get
            {
                return _autoScrollToNote;
            }
            set
            {
                _autoScrollToNote = value;
                OnPropertyChanged("AutoScrollToNote");
            }
        }

        Scale currentPianoScale;
        public Scale CurrentPianoScale
        {
            get { return currentPianoScale; }
            set
            {
                currentPianoScale = value;
                OnPropertyChanged("CurrentPianoScale");
            }
        }

        string incorrectNotes;
        public string IncorrectNotes
        {
            get { return incorrectNotes; }
            set
            {
                incorrectNotes = value;
                OnPropertyChanged("IncorrectNotes");
            }
        }

        public PlayCustomScaleGameViewModel(GalaSoft.MvvmLight.Views.INavigationService navigationService) : base(navigationService) { }

        public override string ResultScreenTitle => AppResources.play_scale;

        public override void ResetGame()
        {
            base.ResetGame();
            NewScale();
        }

        void NewScale()
        {
            // Sent first, so the page clears pressed keys before the new scale's state is
            // published.
            MessagingCenter.Send<object>(this, "ResetInstrumentState");

            gameService.NewScale(App.ScaleUserLibraries.SelectedLibrary.Scales);

            var pianoScale = gameService.CurrentScale;

            IncorrectNotes = "";
            CurrentScaleName = pianoScale.FormattedWithNote.Name + " " + pianoScale.Name;
            // The lowest formula value, so the keyboard is positioned at the scale's lowest note.
            AutoScrollToNote = pianoScale.FormulaAsInts.Min();
            CurrentPianoScale = pianoScale;
        }

        public void OnPianoNotesChanged(int[] selectedNotes)
        {
            var correctNotes = gameService.CurrentFormula;
            // More keys than the formula has notes counts as wrong at once, for example 8 keys for
            // a 7-note scale, and this path keeps the current scale. Fewer keys does nothing until
            // the count matches.
            if (selectedNotes.Length > correctNotes.Length)
            {
                OnIncorrectAnswer();
                return;
            }
            // A correct answer needs a non-null, empty mismatch list and the full note count; a
            // null or non-empty list with the full count is wrong.
            var wrongNotes = NoteService.MatchFormulas(correctNotes, selectedNotes, gameService.CurrentRoot.Accidental, false);
            if (wrongNotes != null && !wrongNotes.Any() && selectedNotes.Length == correctNotes.Length)
            {
                OnCorrectAnswer();
            }
            else if (selectedNotes.Length == correctNotes.Length)
            {
                OnIncorrectAnswer();
                // NewScale resets IncorrectNotes to an empty string, so the wrong notes must be
                // written after it or they would be cleared at once.
                NewScale();
                if (wrongNotes != null && wrongNotes.Count > 0)
                {
                    IncorrectNotes = AppResources.incorrect_notes + "\n" + string.Join(", ", wrongNotes.Select(t => t.Name).ToArray());
                }
            }
        }

        public void OnGuitarNotesChanged(int[] selectedNotes)
        {
            // Compares position by position with the first guitar chord's notes. Any difference
            // returns without scoring, so a wrong guitar answer is never reported here.
            var guitarChordDescriptor = gameService.GuitarChords.First();
            var correctNotes = guitarChordDescriptor.Notes;

            for (int i = 0; i < selectedNotes.Length; i++)
            {
                if (selectedNotes[i] != correctNotes[i])
                    return;
            }

            OnCorrectAnswer();
        }

        public override void ContinueGame(bool isCorrect)
        {
            // Only a correct answer draws a new scale here; the wrong-answer path with a full note
            // count has already drawn one in OnPianoNotesChanged.
            if (isCorrect)
            {
                NewScale();
            }
            canPressAnswer = true;
        }

        void OnIncorrectAnswer()
        {
            // canPressAnswer stays false until ContinueGame, so further key changes in this round
            // neither score nor raise another popup.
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
