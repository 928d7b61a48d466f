/*
 * Game logic for the key signature quiz: each question is a key signature on a bass or treble
 * staff, and the player answers with a note. ResetGame picks the leaderboard id and result title
 * for the game type, clears the highlight, prepares the game service for major or minor signatures
 * and loads the first question. Each answer is checked against the semitone the game service gives
 * for the shown signature. A scored answer locks further answers, raises HighlightCorrectAnswer
 * and sends the ShowResultPopup message, and ContinueGame loads the next question and unlocks
 * answers.
 */
using System;
using System.Collections.Generic;
using Zendelix.Services;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using static Zendelix.Services.ScaleService;

namespace ChordGame
{
    public class KeySignatureViewModel : GameBaseViewModel
    {
        #region Fields

        /// <summary>
        /// The expected answer for the signature currently shown; NewNote sets it together with
        /// CurrentSignature.
        /// </summary>
        private Semitone _currentSemitone;
        private KeySignature _currentSignature;
        private int _staveMode;
        private Command _noteButtonTouchCommand;

        #endregion

        #region Events

        public event EventHandler<SemitoneEventArgs> HighlightCorrectAnswer;

        #endregion

        #region Properties

        public KeySignature CurrentSignature
        {
            get { return _currentSignature; }
            set
            {
                _currentSignature = value;
                OnPropertyChanged("CurrentSignature");
            }
        }

        public int StaveMode
        {
            get { return _staveMode; }
            set
            {
                _staveMode = value;
                OnPropertyChanged("StaveMode");
            }
        }

        /// <summary>
        /// True only for the two major game types; every other type counts as minor.
        /// </summary>
        public bool IsMajor => CurrentGameType == GameType.KeySignatureBassMajor || CurrentGameType == GameType.KeySignatureTrebleMajor;

        #endregion

        #region Commands

        public Command NoteButtonTouchCommand
        {
            get
            {
                return _noteButtonTouchCommand ?? (
                  _noteButtonTouchCommand = new Command(ExecuteNoteButtonTouchCommand));
            }
        }

        #endregion

        public KeySignatureViewModel(INavigationService navigationService)
            : base(navigationService)
        {
        }

        #region Public Instance Methods

        public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary
        {
            get
            {
                // A new dictionary is built on every read. The lookup in ResetGame uses a freshly
                // constructed key, so it needs LeaderBoardIdInfo instances to compare by game
                // type.
                return new Dictionary<LeaderBoardIdInfo, string>
                {
                    {new LeaderBoardIdInfo(GameType.KeySignatureBassMajor), "56bb2ebc3c713ac816b5cd01"},
                    {new LeaderBoardIdInfo(GameType.KeySignatureBassMinor), "56bb2ebc3c713ac816b5cd02"},
                    {new LeaderBoardIdInfo(GameType.KeySignatureTrebleMajor), "56bb2ebc3c713ac816b5cd03"},
                    {new LeaderBoardIdInfo(GameType.KeySignatureTrebleMinor), "56bb2ebc3c713ac816b5cd04"}
                };
            }
        }

        public override Color[] ResultScreenTitleColors
        {
            get
            {
                return new[] {Colors.MinorButtonColor, Colors.MajorButtonColor};
            }
        }

        public override void ResetGame()
        {
            base.ResetGame();

            var leaderBoardIdInfo = new LeaderBoardIdInfo(CurrentGameType);
            // A game type with no entry makes the indexer throw KeyNotFoundException.
            LeaderBoardId = AvailableLeaderBoardIdDictionary[leaderBoardIdInfo];
            switch (CurrentGameType)
            {
                case GameType.KeySignatureBassMajor:
                    ResultScreenTitle = $"{AppResources.KeySignature}\n|{AppResources.BassLabel} & {AppResources.MajorLabel}";
                    break;
                case GameType.KeySignatureBassMinor:
                    ResultScreenTitle = $"{AppResources.KeySignature}\n|{AppResources.BassLabel} & {AppResources.MinorLabel}";
                    break;
                case GameType.KeySignatureTrebleMajor:
                    ResultScreenTitle = $"{AppResources.KeySignature}\n|{AppResources.TrebleLabel} & {AppResources.MajorLabel}";
                    break;
                case GameType.KeySignatureTrebleMinor:
                    ResultScreenTitle = $"{AppResources.KeySignature}\n|{AppResources.TrebleLabel} & {AppResources.MinorLabel}";
                    break;
            }

            // Sends a null semitone, the same value a correct answer sends.
            HighlightCorrectAnswer?.Invoke(this,
                new SemitoneEventArgs(null));

            // The game service is set up for major or minor signatures before NewNote asks it for
            // the first one.
            if (IsMajor)
            {
                gameService.InitSignature(ScaleStaffMode.Major);
            }
            else
            {
                gameService.InitSignature(ScaleStaffMode.Minor);
            }
            NewNote();
        }

        private void ExecuteNoteButtonTouchCommand(object note)
        {
            var isCorrect = false;

            var selectedSemitone = note as Semitone;
            // Buttons mode compares only the Value of the two semitones, while NoteGrid mode uses
            // Semitone.Equals; any other mode leaves the answer counted as wrong.
            switch (App.NoteSelectorMode)
            {
                case NoteSelectorMode.Buttons:
                    isCorrect = selectedSemitone.Value == _currentSemitone.Value;
                    break;
                case NoteSelectorMode.NoteGrid:
                    isCorrect = _currentSemitone.Equals(selectedSemitone);
                    break;
            }

            // Review items are recorded for every tap, before the canPressAnswer check. Each one
            // holds the expected semitone and a ScaleDto built from the shown signature's scale.
            this.UpdateReviewItems(isCorrect,
                new KeySignatureCorrectAnswer
                {
                    CurrentSemitone = _currentSemitone,
                    CurrentSignature = new ScaleDto(CurrentSignature.Scale)
                },
                (Semitone)note);

            // A tap that comes after an answer, or one that TryUpdateScore rejects, stops here.
            if (!canPressAnswer || !TryUpdateScore(isCorrect)) return;

            canPressAnswer = false;
            // A wrong answer highlights the expected semitone, and a correct one sends null.
            HighlightCorrectAnswer?.Invoke(this,
                new SemitoneEventArgs(isCorrect ? null : _currentSemitone));

            MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
        }

        public override void ContinueGame(bool isCorrect)
        {
            // The isCorrect argument is not used; the next question is loaded before answers are
            // unlocked.
            NewNote();
            canPressAnswer = true;
        }

        #endregion

        #region Private Instance Methods

        private void NewNote()
        {
            // The two bass game types use the bass clef, and all others use treble.
            StaveMode = CurrentGameType == GameType.KeySignatureBassMajor || CurrentGameType == GameType.KeySignatureBassMinor ? (int)ClefType.Bass : (int)ClefType.Treble;
            CurrentSignature = new KeySignature
            {
                Scale = gameService.NewSignature(),
                IsMajor = IsMajor
            };
            // This is read after NewSignature, so the expected semitone belongs to the signature
            // just shown.
            _currentSemitone = gameService.CurrentSignature;
        }

        #endregion
    }
}
