/*
 * Runs the chord-recognition round for both the staff and the ear-training variant, reading clef,
 * chord library and the type-only flag from the shared settings view model. ResetGame and
 * ContinueGame each call NewChord, which picks the question chord and rebuilds the answer buttons.
 * ExecuteChordButtonTouchCommand grades a tap, scores once per question through canPressAnswer,
 * and tells the view which button to highlight and that a result popup should show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
    public class CustomChordsStaffAndEarGameViewModel : GameBaseViewModel
    {
        /// <summary>
        /// Raised with the correct answer after a wrong tap, with a null Item after a right one,
        /// and with empty args on reset.
        /// </summary>
        public event EventHandler<ItemEventArgs<ChordGameDto>> HighlightCorrectAnswer;

        public CustomChordsStaffAndEarSettingsViewModel SettingsViewModel => App.Locator.CustomChordsStaffAndEarSettingsViewModel;

        int _staveMode;
        public int StaveMode
        {
            get => _staveMode;
            set
            {
                _staveMode = value;
                OnPropertyChanged("StaveMode");
            }
        }

        List<ChordGameDto> _answersChords;
        public List<ChordGameDto> AnswersChords
        {
            get => _answersChords;
            set
            {
                _answersChords = value;
                OnPropertyChanged("AnswersChords");
            }
        }

        Chord _currentChord;
        public Chord CurrentChord
        {
            get => _currentChord;
            set
            {
                _currentChord = value;
                OnPropertyChanged("CurrentChord");
            }
        }

        Command _chordButtonTouchCommand;
        public Command ChordButtonTouchCommand => _chordButtonTouchCommand ?? (_chordButtonTouchCommand = new Command(ExecuteChordButtonTouchCommand));

        Command _playButtonTouchCommand;
        public Command PlayButtonTouchCommand => _playButtonTouchCommand ?? (_playButtonTouchCommand = new Command(ExecutePlayButtonTouchCommand));

        public CustomChordsStaffAndEarGameViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        private void NewChord()
        {
            // Only Bass maps to the bass stave; any other clef value falls back to treble.
            StaveMode = SettingsViewModel.CurrentClef == ClefType.Bass ? (int)ClefType.Bass : (int)ClefType.Treble;
            CurrentChord = gameService.NewChordForStaffAndEarView(App.ChordsUserLibraries.SelectedLibrary, SettingsViewModel.CurrentClef, SettingsViewModel.PracticeTypes);
            // Each answer gets the same ShowOnlyTypeName flag as the correct answer built on tap,
            // which is then compared against the tapped item with Equals.
            AnswersChords = gameService.ChordSemitones.Select(chord => new ChordGameDto { Chord = chord, ShowOnlyTypeName = SettingsViewModel.PracticeTypes }).ToList();

            // In ear practice the new chord is played at once, so every question starts with
            // sound.
            if (CurrentGameType == GameType.ChordsEarPractice)
            {
                ExecutePlayButtonTouchCommand(null);
            }
        }

        void ExecuteChordButtonTouchCommand(object chord)
        {
            var touchedItem = (ChordGameDto)chord;
            var correctAnswer = new ChordGameDto { Chord = CurrentChord, ShowOnlyTypeName = SettingsViewModel.PracticeTypes };
            var isCorrect = correctAnswer.Equals(touchedItem);

            // Review items are recorded only when full chords are asked, not when only chord types
            // are practiced.
            if (!SettingsViewModel.PracticeTypes)
            {
                UpdateReviewItems(isCorrect, new ChordDto(CurrentChord), new ChordDto(touchedItem.Chord));
            }

            // Short-circuit evaluation means TryUpdateScore runs only while canPressAnswer is
            // true; ContinueGame sets it back to true after drawing the next chord.
            if (canPressAnswer && TryUpdateScore(isCorrect))
            {
                canPressAnswer = false;
                HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<ChordGameDto>
                {
                    Item = !isCorrect ? correctAnswer : null
                });

                MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
            }
        }

        public override void ResetGame()
        {
            base.ResetGame();

            LeaderBoardId = null;
            ResultScreenTitleColors = new Color[] { Colors.MinorButtonColor, Colors.MajorButtonColor };
            if (CurrentGameType == GameType.ChordsEarPractice)
            {
                ResultScreenTitle = $"{AppResources.ChordsLabel}\n|{AppResources.EarTrainingLabel}";
            }
            else
            {
                ResultScreenTitle = $"{AppResources.ChordsLabel}\n|{AppResources.StaffLabel}";
            }

            // Empty args clear any highlight left from the previous round before the first chord
            // is drawn.
            HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<ChordGameDto>());
            NewChord();
        }

        public override void ContinueGame(bool isCorrect)
        {
            NewChord();
            canPressAnswer = true;
        }

        void ExecutePlayButtonTouchCommand(object args)
        {
            // The sound comes from gameService state rather than CurrentChord: piano plays
            // CurrentEventChord, guitar plays GuitarChords[0] with the game's tuning.
            if (App.CurrentInstrument == Instrument.Piano)
            {
                _playerHelper.PlayPianoChord(gameService.CurrentEventChord, 4);
            }
            else
            {
                _playerHelper.PlayGuitarChord(gameService.GuitarChords[0], GuitarTuning, 0);
            }
        }
    }
}
