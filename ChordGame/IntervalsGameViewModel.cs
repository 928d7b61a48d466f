/*
 * Runs the interval-naming game: it loads the allowed notes and intervals from saved settings,
 * asks gameService for each new pair of notes, shows and plays that pair, and scores taps on the
 * interval buttons. The clef and the ascending or descending choice are read from
 * IntervalsSettingsViewModel each time an interval is drawn. A round goes ResetGame, then
 * NewInterval, then ExecuteIntervalButtonTouchCommand for the answer, then ContinueGame, which
 * draws the next interval. The canPressAnswer flag, shared with the base class, keeps a second tap
 * from being scored until ContinueGame reopens it.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Views;
using System.Linq;
using GalaSoft.MvvmLight;
using Plugin.AudioEngine;
using Zendelix.Enums;
using Zendelix.Services;
using Xamarin.Forms;
using Zendelix.Services.Interfaces;
using ChordGame.Interfaces;
using ChordGame.Models;

namespace ChordGame
{
    public class IntervalsGameViewModel : GameBaseViewModel, ICustomNotes, ICustomIntervals
    {
        /// <summary>
        /// These keys pair up: SaveCustomNotes and InitNotes use SettingsKey, and
        /// SaveCustomIntervals and InitIntervals use IntervalsSettingsKey, so renaming one side
        /// loses the saved data.
        /// </summary>
        const string SettingsKey = "IntervalsGame.Notes";
        const string IntervalsSettingsKey = "IntervalsGame.Intervals";

        public List<Semitone> Notes { get; set; }
        /// <summary>
        /// Raised with Item left unset at reset, with Item null after a right answer, and with the
        /// correct interval after a wrong one.
        /// </summary>
        public event System.EventHandler<ItemEventArgs<AccidentalPosition>> HighlightCorrectAnswer;

        SemitoneOctave[] _currentNotes;
        public SemitoneOctave[] CurrentNotes
        {
            get { return _currentNotes; }
            set
            {
                _currentNotes = value;
                OnPropertyChanged(nameof(CurrentNotes));
            }
        }

		/// <summary>
		/// Holds a ClefType cast to int, set by NewInterval from the settings clef.
		/// </summary>
		int _staveMode;
		public int StaveMode
		{
			get { return _staveMode; }
			set
			{
                _staveMode = value;
                OnPropertyChanged(nameof(StaveMode));
			}
		}

		List<AccidentalPosition> _intervals;
		public List<AccidentalPosition> Intervals
		{
			get { return _intervals; }
			set
			{
				_intervals = value;
				OnPropertyChanged(nameof(Intervals));
			}
		}

        PracticeType _practiceType;
        public PracticeType PracticeType
        {
            get { return _practiceType; }
            set
            {
                _practiceType = value;
                OnPropertyChanged(nameof(PracticeType));
            }
        }

		#region Button commands
		Command _intervalButtonTouchCommand;
        public Command IntervalButtonTouchCommand
		{
			get { return _intervalButtonTouchCommand ?? (_intervalButtonTouchCommand = new Command(ExecuteIntervalButtonTouchCommand)); }
		}

		Command _playButtonTouchCommand;
		public Command PlayButtonTouchCommand
		{
			get { return _playButtonTouchCommand ?? (_playButtonTouchCommand = new Command(ExecutePlayButtonTouchCommand)); }
		}
        #endregion

		public override Color[] ResultScreenTitleColors
		{
			get { return new Color[] { Colors.MinorButtonColor, Colors.MajorButtonColor }; }
		}

        /// <summary>
        /// Both pools must be filled before the first NewInterval, because it passes Notes and
        /// Intervals to gameService.
        /// </summary>
        public IntervalsGameViewModel(INavigationService navigationService) : base(navigationService)
        {
            InitIntervals();
            InitNotes();
        }

        private void InitNotes()
        {
            // Notes are saved as SemitoneDto and rebuilt here from Note and AccidentalType. With
            // nothing saved, every Semitone value is allowed.
            var savedNotes = SettingsManager.GetObject<IList<SemitoneDto>>(SettingsKey);
            Notes = savedNotes == null ? Semitone.Values.ToList() : savedNotes.Select(item => new Semitone(item.Note, item.AccidentalType)).ToList();
        }

		private void InitIntervals()
		{
            var savedData = SettingsManager.GetObject<IList<AccidentalPosition>>(IntervalsSettingsKey);
            // With nothing saved, every interval NoteService lists is allowed.
            Intervals = savedData == null ? NoteService.ListIntervals() : savedData.ToList();
		}

        public override void ResetGame()
        {
            base.ResetGame();
           
			// Any game type other than IntervalsStaff gets the ear-training title.
			if (CurrentGameType == GameType.IntervalsStaff)
			{
				ResultScreenTitle = $"{AppResources.IntervalsLabel}\n|{AppResources.StaffLabel}";
			}
			else
			{
				ResultScreenTitle = $"{AppResources.IntervalsLabel}\n|{AppResources.EarTrainingLabel}";
			}
            // Clears any answer marking left from the previous round before the first interval is
            // drawn.
            HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<AccidentalPosition>());
            gameService.GenerateTwoChords();

            NewInterval();
        }

        private void ExecuteIntervalButtonTouchCommand(object interval)
        {
            var correctAnswer = gameService.Interval;
            var answersMatch = correctAnswer.Equals(interval);

            // The record copies the notes and clef mode on screen together with the correct
            // interval, and the tapped interval is passed beside it.
            UpdateReviewItems(answersMatch, new IntervalsCorrectAnswer()
            {
                CurrentNotes = CurrentNotes,
                StaveMode = StaveMode,
                Interval = correctAnswer,
            }, (AccidentalPosition)interval);


            // Scoring runs only while answers are open and TryUpdateScore accepts the result.
            // Closing canPressAnswer here makes the highlight and result popup happen once per
            // question.
            if (canPressAnswer && TryUpdateScore(answersMatch))
            {
                canPressAnswer = false;
                                
                // Passing null for a right answer means a button is marked only when the player
                // missed.
                HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<AccidentalPosition> { Item = answersMatch ? null : correctAnswer });
                MessagingCenter.Send<object, bool>(this, "ShowResultPopup", answersMatch);
            }
        }

		private async void ExecutePlayButtonTouchCommand(object param)
		{
            var vm = App.Locator.IntervalsSettingsViewModel;
            // Replays the current pair, using the bass sound when the settings clef is Bass.
            await _playerHelper.PlayInterval(gameService.CurrentNote, gameService.CurrentNote2, vm.CurrentClef == ClefType.Bass);
		}

        public override void ContinueGame(bool isCorrect)
        {
            // The next interval is drawn before answers reopen, so a tap cannot be scored against
            // the old pair.
            NewInterval();
            canPressAnswer = true;
        }

        private async void NewInterval()
        {
            var vm = App.Locator.IntervalsSettingsViewModel;
            gameService.NewInterval(vm.CurrentClef, vm.CurrentIntervalType,
                                    Notes, Intervals);


            // Treble gives (int)ClefType.Treble, and any other clef gives (int)ClefType.Bass.
            StaveMode = vm.CurrentClef == ClefType.Treble ? (int)ClefType.Treble : (int)ClefType.Bass;
            // The first and second notes are kept in the order gameService returns them, and the
            // setter raises a change each time.
            CurrentNotes = new SemitoneOctave[] {gameService.CurrentNote, gameService.CurrentNote2 };
            // Each new question plays automatically, without the player pressing play.
            await _playerHelper.PlayInterval(gameService.CurrentNote, gameService.CurrentNote2, vm.CurrentClef == ClefType.Bass);
        }

        public void SaveCustomNotes()
        {
            // Notes are turned into DTOs so InitNotes can rebuild them from the saved form.
            var value = Notes.Select(item => new SemitoneDto(item)).ToArray();
            SettingsManager.SetObject(SettingsKey, value);
        }

        public void SaveCustomIntervals()
        {
            var saved = Intervals.ToArray();
            SettingsManager.SetObject(IntervalsSettingsKey, saved);
        }
    }
}
