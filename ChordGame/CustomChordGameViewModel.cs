/*
 * Runs the rounds of the custom chord game. NewChord draws a chord from the user's selected chord
 * library through gameService, publishes the answer choices and the chord to show on the current
 * instrument, and stores the target in _currentChord. A press goes through
 * ExecuteChordButtonTouchCommand. It records a review item unless type-only practice is on, and
 * scores the press once while canPressAnswer is set. It then signals the page to highlight and
 * asks for the result popup through MessagingCenter. ContinueGame draws the next chord and reopens
 * answering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Views;
using Plugin.InAppBilling;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using Zendelix.Sequencer;
using Xamarin.Forms;

namespace ChordGame
{
    public sealed class CustomChordGameViewModel : GameBaseViewModel
    {
        /// <summary>
        /// Raised with empty args to clear the highlight, or with Item set to the correct chord
        /// after a wrong answer.
        /// </summary>
        public event EventHandler<ItemEventArgs<ChordGameDto>> HighlightCorrectAnswer;

        public ViewModels.CustomChordSettingsViewModel SettingsViewModel => App.Locator.CustomChordSettingsViewModel;

        EventChord currentPianoChord;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even of the same value; the
        /// page's piano binds to this property.
        /// </summary>
        public EventChord CurrentPianoChord
        {
            get
            {
                return currentPianoChord;
            }
            set
            {
                currentPianoChord = value;
                OnPropertyChanged(nameof(CurrentPianoChord));
            }
        }

        ChordGameDto _currentChord;
        List<ChordGameDto> _answersChords;
        GuitarChordDescriptor currentGuitarChord;
        public GuitarChordDescriptor CurrentGuitarChord
        {
            get { return currentGuitarChord; }
            set
            {
                currentGuitarChord = value;
                OnPropertyChanged(nameof(CurrentGuitarChord));
            }
        }

        public List<ChordGameDto> AnswersChords
        {
            get
            {
                return _answersChords;
            }
            set
            {
                _answersChords = value;
                OnPropertyChanged(nameof(AnswersChords));
            }
        }

        Command chordButtonTouchCommand;
        public Command ChordButtonTouchCommand => chordButtonTouchCommand ??
            (chordButtonTouchCommand = new Command(ExecuteChordButtonTouchCommand));

        public CustomChordGameViewModel(INavigationService navigationService) : base(navigationService) { }

        public override string ResultScreenTitle => AppResources.guess_chord;

        public override void ResetGame()
        {
            base.ResetGame();
            // Clears any highlight left from the previous game before new chords are drawn.
            HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<ChordGameDto>());
            gameService.GenerateTwoChords();
            NewChord();
        }

        void ExecuteChordButtonTouchCommand(object chord)
        {
            ChordGameDto pressedChord = (ChordGameDto)chord;
            // Correctness is decided by ChordGameDto equality; the target and every answer are
            // built with the same ShowOnlyTypeName.
            bool isCorrect = _currentChord.Equals(pressedChord);
            // Review items are recorded only when full chords are practised rather than types
            // only. They are recorded on every press, before the canPressAnswer check.
            if (!SettingsViewModel.PracticeTypes)
            {
                UpdateReviewItems(isCorrect,
                              new CustomChordGameCorrectAnswer
                {
                    Root = gameService.CurrentRoot,
                    CurrentPianoChord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot),
                    CurrentGuitarChord = gameService.GuitarChords[0],
                    CurrentChordDescriptorId = gameService.CurrentChord.Id
                }, new Models.ChordDto(pressedChord.Chord));
            }

            // canPressAnswer blocks further scoring until ContinueGame runs; it is cleared only
            // when TryUpdateScore accepts the press.
            if (canPressAnswer && TryUpdateScore(isCorrect))
            {
                canPressAnswer = false;

                // A correct press sends no item, which clears the highlight; a wrong press names
                // the target so the page marks it.
                var eventArg = isCorrect ? new ItemEventArgs<ChordGameDto>() : new ItemEventArgs<ChordGameDto> { Item = _currentChord };
                HighlightCorrectAnswer?.Invoke(this, eventArg);
                MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
            }
        }

        /// <summary>
        /// A new chord is drawn whether or not the answer was correct.
        /// </summary>
        public override void ContinueGame(bool isCorrect)
        {
            NewChord();
            canPressAnswer = true;
        }

        void NewChord()
        {
            _currentChord = new ChordGameDto
            {
                Chord = gameService.NewChordFromLibrary(App.ChordsUserLibraries.SelectedLibrary, SettingsViewModel.PracticeTypes),
                ShowOnlyTypeName = SettingsViewModel.PracticeTypes
            };

            // The answer list and the displayed chord are read from gameService only after
            // NewChordFromLibrary has run for this round.
            AnswersChords = gameService.ChordSemitones.Select(chord => new ChordGameDto { Chord = chord, ShowOnlyTypeName = SettingsViewModel.PracticeTypes }).ToList();

            // Only the instrument on screen gets its chord; for guitar, the first entry of
            // GuitarChords is shown.
            if (App.CurrentInstrument == Instrument.Piano)
            {
                CurrentPianoChord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot);
            }
            else
            {
                CurrentGuitarChord = gameService.GuitarChords[0];
            }
        }
    }
}
