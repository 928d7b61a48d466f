/*
 * Runs the chord-inversion quiz. Each round asks the game service for a chord with an inversion
 * from the selected chord library. It exposes that chord, its short name and answer buttons
 * numbered 0 to n−1, where n is the formula length. A button press records a review entry. If
 * answers are still allowed and TryUpdateScore returns true, it locks input, raises
 * HiglightCorrectAnswer and sends the ShowResultPopup message. ContinueGame then draws the next
 * chord and unlocks input. InversionsGameCorrectAnswer holds the chord id, root and inversion used
 * for review.
 */
using ChordGame.Pages;
using Zendelix.Sequencer;
using Zendelix.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using static Zendelix.Services.GuitarChordsService;

namespace ChordGame.ViewModels
{
    /// <summary>
    /// Identifies the correct answer of a round by chord descriptor id, root and inversion.
    /// </summary>
    public class InversionsGameCorrectAnswer
    {
        public int DescriptorId { get; set; }

        public int? Inversion { get; set; }

        public Semitone Root { get; set; }

        public InversionsGameCorrectAnswer()
        {
        }

        public InversionsGameCorrectAnswer(EventChord eventChord)
        {
            DescriptorId = eventChord.Id;
            Inversion = eventChord.Inversion;
            Root = eventChord.Root;
        }

        /// <summary>
        /// Two answers are equal only when all three fields match; a null Inversion matches only
        /// another null, so null and 1 differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is InversionsGameCorrectAnswer other))
            {
                return false;
            }

            return DescriptorId == other.DescriptorId && Root.Equals(other.Root) && Inversion == other.Inversion;
        }
    }

    public class InversionsGameViewModel : GameBaseViewModel
    {
        private Xamarin.Forms.Command _inversionButtonTouchCommand;
        private EventChord _currentPianoChord;
        private GuitarChordDescriptor _currentGuitarChord;
        private string _currentChordName;
        private List<int> _answersInversions;

        public event EventHandler<ItemEventArgs<int>> HiglightCorrectAnswer;

        public EventChord CurrentPianoChord
        {
            get => _currentPianoChord;
            set
            {
                _currentPianoChord = value;
                OnPropertyChanged(nameof(CurrentPianoChord));
            }
        }

        public GuitarChordDescriptor CurrentGuitarChord
        {
            get => _currentGuitarChord;
            set
            {
                _currentGuitarChord = value;
                OnPropertyChanged(nameof(CurrentGuitarChord));
            }
        }

        public string CurrentChordName
        {
            get => _currentChordName;
            set
            {
                _currentChordName = value;
                OnPropertyChanged(nameof(CurrentChordName));
            }
        }

        public List<int> AnswersInversions
        {
            get => _answersInversions;
            set
            {
                _answersInversions = value;
                OnPropertyChanged(nameof(AnswersInversions));
            }
        }

        public Xamarin.Forms.Command InversionButtonTouchCommand => _inversionButtonTouchCommand ?? (_inversionButtonTouchCommand = new Xamarin.Forms.Command(ExecuteInversionButtonTouchCommand));

        /// <summary>
        /// The two colours used for the result screen title.
        /// </summary>
        public override Xamarin.Forms.Color[] ResultScreenTitleColors => new[] { Colors.MinorButtonColor, Colors.MajorButtonColor };

        /// <summary>
        /// Puts a newline and a literal "|" between the inversions label and the practice label.
        /// </summary>
        public override string ResultScreenTitle => string.Format("{0}\n|{1}", AppResources.InversionsLabel, AppResources.PracticeLabel);

        public InversionsGameViewModel(GalaSoft.MvvmLight.Views.INavigationService navigationService) : base(navigationService)
        {
        }

        public override void ContinueGame(bool isCorrect)
        {
            NewChord();
            // Input is unlocked only after the new chord is set, so a press cannot score the old
            // chord.
            canPressAnswer = true;
        }

        public override void ResetGame()
        {
            // The base reset runs first, then the first chord is drawn.
            base.ResetGame();
            NewChord();
        }

        private void NewChord()
        {
            gameService.NewChordWithInversion(App.ChordsUserLibraries.SelectedLibrary.Chords);
            CurrentPianoChord = gameService.CurrentEventChord;
            CurrentChordName = ChordService.GetShortName(gameService.CurrentChord, gameService.CurrentRoot);
            // Example: a three-note formula yields answer buttons 0, 1 and 2.
            AnswersInversions = Enumerable.Range(0, gameService.CurrentFormula.Length).ToList();
        }

        private void ExecuteInversionButtonTouchCommand(object inversion)
        {
            // Compares with the event chord's nullable Inversion; if that is null, no answer
            // counts as correct.
            bool isCorrect = ((int)inversion) == gameService.CurrentEventChord.Inversion;
            // The review entry is recorded before the lock check, so presses after the round is
            // settled are still recorded.
            UpdateReviewItems(isCorrect, new InversionsGameCorrectAnswer(gameService.CurrentEventChord), (int)inversion);

            if (!canPressAnswer)
            {
                return;
            }

            // Input is locked and the result shown only when TryUpdateScore returns true.
            if (TryUpdateScore(isCorrect))
            {
                canPressAnswer = false;
                // Item carries the wrongly pressed inversion, or -1 when the answer was right.
                HiglightCorrectAnswer?.Invoke(this, new ItemEventArgs<int> { Item = !isCorrect ? (int)inversion : -1 });
                Xamarin.Forms.MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
            }
        }
    }
}
