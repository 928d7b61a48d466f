/*
 * Runs the marathon staff game. The player names a fixed sequence of notes in order, one at a
 * time. ResetGame chooses the leaderboard and title and generates a new note sequence starting at
 * index 0. A note touch is checked against the note at the current index according to
 * App.NoteSelectorMode. It is recorded for review and scored, and a result popup is requested. The
 * canPressAnswer flag blocks further answers until ContinueGame. ContinueGame advances only on a
 * correct answer and ends the game once every note is answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;
using ChordGame.Services;
using ChordGame.Workspaces;
using Zendelix.Helper;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class MarathonGameViewModel : GameBaseViewModel
    {
        private Command _noteButtonTouchCommand;
        private MarathonNote[] _currentNotes;
        private int _currentIndex;
        
        public MarathonNote[] CurrentNotes
        {
            get { return _currentNotes; }
            set
            {
                _currentNotes = value;
                OnPropertyChanged();
            }
        }
        
        public Command NoteButtonTouchCommand
            => _noteButtonTouchCommand ?? (_noteButtonTouchCommand = new Command(ExecuteNoteButtonTouchCommand));
        
        /// <summary>
        /// The getter builds a new dictionary on each access and hides the base member. Only
        /// MarathonStaff has an entry.
        /// </summary>
        public static new Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary =>
            new Dictionary<LeaderBoardIdInfo, string>
            {
                {
                    new LeaderBoardIdInfo(GameType.MarathonStaff), "56bb2ebc3c713ac816b5cd11"
                }
            };

        public override Color[] ResultScreenTitleColors =>
            new[] {Colors.MinorButtonColor, Colors.MajorButtonColor};

        public MarathonGameViewModel(GalaSoft.MvvmLight.Views.INavigationService navigationService) : base(
            navigationService)
        {
        }

        public override void ResetGame()
        {
            base.ResetGame();
            var leaderBoardIdKey = new LeaderBoardIdInfo(CurrentGameType);
            // A game type with no entry gets a null LeaderBoardId.
            if (AvailableLeaderBoardIdDictionary.TryGetValue(leaderBoardIdKey, out var leaderBoardId))
                LeaderBoardId = leaderBoardId;
            else
                LeaderBoardId = null;
            if (CurrentGameType == GameType.MarathonStaff)
            {
                // Only MarathonStaff sets a title here; other types keep whatever base.ResetGame
                // left.
                ResultScreenTitle = $"{AppResources.marathon_label}\n|{AppResources.StaffLabel}";
            }
            GenerateNotes();
        }

        private void ExecuteNoteButtonTouchCommand(object note)
        {
            // Once every note has been answered, further touches are ignored.
            if (CurrentNotes.Length <= _currentIndex)
            {
                return;
            }
            
            var semitone = note as Semitone;
            var semitoneOctave = CurrentNotes[_currentIndex].SemitoneOctave;
            var correctSemitone = semitoneOctave.Semitone;
            
            var isCorrect = false;
            // SingleOctave compares only the semitones' Value, while NoteGrid needs full Equals.
            // Any other mode leaves isCorrect false.
            switch (App.NoteSelectorMode)
            {
                case NoteSelectorMode.SingleOctave:
                    isCorrect = semitone.Value == correctSemitone.Value;
                    break;
                case NoteSelectorMode.NoteGrid:
                    isCorrect = semitone.Equals(correctSemitone);
                    break;
            }
            // The review item is recorded on every touch, before the canPressAnswer check.
            UpdateReviewItems(isCorrect,
                new GuessNoteCorrectAnswer
                {
                    StaveMode = (int)ClefType.Treble, SemitoneOctave = semitoneOctave
                }, semitone);
            // When input is blocked, or when TryUpdateScore returns false, nothing else changes
            // and no popup is shown.
            if (!canPressAnswer || !TryUpdateScore(isCorrect))
            {
                return;
            }
            // Further answers stay blocked until ContinueGame sets the flag back.
            canPressAnswer = false;
            MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
        }

        public override async void ContinueGame(bool isCorrect)
        {
            MessagingCenter.Send<object>(this, "ResetInstrumentState");
            if (isCorrect)
            {
                CurrentNotes[_currentIndex].Correct = true;
                _currentIndex++;
                // Copying into a new array gives CurrentNotes a new reference, so its setter
                // raises PropertyChanged and bound views redraw with the updated Correct flag.
                CurrentNotes = new List<MarathonNote>(CurrentNotes).ToArray();
                // For example, with 16 notes, the correct answer to the note at index 15 makes the
                // index 16, equal to Length, and the game ends with no delay.
                if (_currentIndex == CurrentNotes.Length)
                {
                    await OnEndTimerWithDelay(0);
                }
            }
            canPressAnswer = true;
        }

        private void GenerateNotes()
        {
            _currentIndex = 0;
            CurrentNotes = gameService.GetMarathonNotes(16, 4, 5);
        }
    }
}
