/*
 * Runs the note-guessing, ear-training and sing-or-play games. ResetGame sets the leaderboard and
 * result title, then calls NewNote, which asks gameService for a note, publishes it through
 * StaveMode and CurrentNotes, and plays it unless the game is a sing game. Each answer arrives
 * through NoteButtonTouchCommand and is checked against gameService.CurrentNote. TryUpdateScore
 * scores it, and canPressAnswer blocks further scoring until ContinueGame draws the next note. In
 * survival mode, ContinueGame also shortens the answer time as correct answers accumulate.
 */
using System;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using Xamarin.Forms;
using System.Collections.Generic;
using Zendelix.Services.Scales;
using ChordGame.Controls;
using System.Linq;
using ChordGame.Models;

namespace ChordGame
{
    public class SemitoneOctaveEventArgs : EventArgs
    {
        public SemitoneOctave SemitoneOctave { get; private set; }

        public SemitoneOctaveEventArgs(SemitoneOctave semitoneOctave)
        {
			SemitoneOctave = semitoneOctave;
        }
    }

    public class GuessNoteCorrectAnswer
    {
        public SemitoneOctave SemitoneOctave { get; set; }
        public int StaveMode { get; set; }
        public bool IsEarGame { get; set; }

        /// <summary>
        /// In ear games only Semitone.Value is compared; otherwise Semitone.Equals is used, and
        /// StaveMode must match in both cases. Only this instance's IsEarGame picks the rule, not
        /// the other object's.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as GuessNoteCorrectAnswer;

            if (item == null)
            {
                return false;
            }

            if (IsEarGame)
            {
                return StaveMode == item.StaveMode && SemitoneOctave.Semitone.Value == item.SemitoneOctave.Semitone.Value;
            }
            else
            {
                return StaveMode == item.StaveMode && SemitoneOctave.Semitone.Equals(item.SemitoneOctave.Semitone);
            }
        }
    }

    public sealed class GuessNoteGameViewModel : GameBaseViewModel, ICustomNotes
	{
        public event EventHandler<SemitoneOctaveEventArgs> HighlightCorrectAnswer;
        public event EventHandler<TunerControlPrevItem> DisplayPrevItem;
        
		SemitoneOctave[] _currentNotes;

		public SemitoneOctave[] CurrentNotes
		{
			get { return _currentNotes; }
			set {
				_currentNotes = value;
				OnPropertyChanged(() => CurrentNotes);
			}
		}

		int _staveMode;

		public int StaveMode
		{
			get { return _staveMode; }
			set { 
				_staveMode = value;
				OnPropertyChanged(() => StaveMode);
			}
		}

		public int StartOctave { get; set; }

		public int EndOctave { get; set; }

		public ClefType ClefType { get; set; }

		public List<Semitone> Notes { get; set; }

		public NoteDisplayMode NoteDisplayMode { get; set; }

		float _initialTime;

		/// <summary>
		/// The fraction of answer time left. For example, timeToEnd 3.5 with _initialTime 7 gives
		/// 0.5; before _initialTime is set it stays 0 rather than dividing by zero.
		/// </summary>
		public float ProgressBarValue
		{
			get
			{
				if (_initialTime != 0)
				{
					return timeToEnd / _initialTime;
				}
				else
				{
					return 0f;
				}
			}
		}

        const string SettingsKey = "GuessNoteGame.Notes";
        readonly Random _random = new Random();

        Command _noteButtonTouchCommand;
        Command _playButtonTouchCommand;

        /// <summary>
        /// Both commands are created lazily on first access and reused afterwards.
        /// </summary>
        public Command NoteButtonTouchCommand { get { return _noteButtonTouchCommand ?? (_noteButtonTouchCommand = new Command(ExecuteNoteButtonTouchCommand)); } }
        public Command PlayButtonTouchCommand { get { return _playButtonTouchCommand ?? (_playButtonTouchCommand = new Command(ExecutePlayButtonTouchCommand)); } }

        /// <summary>
        /// A new dictionary is built on every access; game types that are not listed get no
        /// leaderboard.
        /// </summary>
        public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary
        {
            get
            {
                return new Dictionary<LeaderBoardIdInfo, string> {
                    { new LeaderBoardIdInfo(GameType.GuessNoteBass), "56bb2ebc3c713ac816b5cc77" },
                    { new LeaderBoardIdInfo(GameType.GuessNoteTreble), "56bb2ebc3c713ac816b5cc78" },
                    { new LeaderBoardIdInfo(GameType.EarGuessNoteBass), "56bb2ebc3c713ac816b5cc79" },
                    { new LeaderBoardIdInfo(GameType.EarGuessNoteTreble), "56bb2ebc3c713ac816b5cc80" },
                    { new LeaderBoardIdInfo(GameType.GuessNoteTrebleAndBass), "56bb2ebc3c713ac816b5cd06" },
                    { new LeaderBoardIdInfo(GameType.GuessNoteSurvival), "56bb2ebc3c713ac816b5cd07" },
                    { new LeaderBoardIdInfo(GameType.SingOrPlayTrebleAndBass), "56bb2ebc3c713ac816b5cd10" }
                };
            }
        }

        public override Color[] ResultScreenTitleColors
        {
            get
            {
                return new Color[]{ Colors.MinorButtonColor, Colors.MajorButtonColor };
            }
        }

        public GuessNoteGameViewModel(INavigationService navigationService) : base(navigationService)
        {
			gameTimer = new System.Timers.Timer(50);

            // ProgressBarValue has no backing field, so its change is announced whenever
            // TimeToEndInt changes.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName.Equals("TimeToEndInt"))
                {
                    OnPropertyChanged(() => ProgressBarValue);
                }
            };

            LoadNotes();
        }

        /// <summary>
        /// When no saved list exists, every Semitone value is allowed; otherwise the saved DTOs are
        /// turned back into semitones.
        /// </summary>
        void LoadNotes()
        {
            var result = SettingsManager.GetObject<IList<SemitoneDto>>(SettingsKey);
            Notes = result == null ? Semitone.Values.ToList() : result.Select(item => new Semitone(item.Note, item.AccidentalType)).ToList();
        }

        public override void ResetGame()
        {
            base.ResetGame();

            var key = new LeaderBoardIdInfo(CurrentGameType);

            string leaderBoardId;

            if (AvailableLeaderBoardIdDictionary.TryGetValue(key, out leaderBoardId))
            {
                LeaderBoardId = leaderBoardId;
            }
            else
            {
                LeaderBoardId = null;
            }

            // Game types without a case keep their previous ResultScreenTitle.
            switch (CurrentGameType)
            {
                case GameType.GuessNoteTreble:
                case GameType.EarGuessNoteTreble:
                    ResultScreenTitle = $"{AppResources.GuessNoteLabel}\n|{AppResources.TrebleLabel}";
                    break;
                case GameType.GuessNoteBass:
                case GameType.EarGuessNoteBass:
                    ResultScreenTitle = $"{AppResources.GuessNoteLabel}\n|{AppResources.BassLabel}";
                    break;
                case GameType.GuessNotePractice:
                case GameType.EarGuessNotePractice:
                    ResultScreenTitle = $"{AppResources.GuessNoteLabel}\n|{AppResources.PracticeLabel}";
                    break;
                case GameType.GuessNoteSurvival:
                    ResultScreenTitle = $"{AppResources.GuessNoteLabel}\n|{AppResources.SurvivalLabel}";
                    break;
                case GameType.GuessNoteTrebleAndBass:
                    ResultScreenTitle = $"{AppResources.GuessNoteLabel}\n|{AppResources.TrebleAndBassLabel}";
                    break;
                case GameType.SingOrPlayTrebleAndBass:
                    ResultScreenTitle = $"{AppResources.SingOrPlayLabel}\n|{AppResources.TrebleAndBassLabel}";
                    break;
                case GameType.SingOrPlayPractice:
                    ResultScreenTitle = $"{AppResources.SingOrPlayLabel}\n|{AppResources.PracticeLabel}";
                    break;
                default:
                    break;
            }

            // A null note clears any highlight left from the previous round.
            HighlightCorrectAnswer?.Invoke(this, new SemitoneOctaveEventArgs(null));

            NewNote();

            // This runs after NewNote, so the first round is measured against 7 seconds.
            _initialTime = 7f;
        }

        /// <summary>
        /// The argument is a Semitone from the keyboard or note grid, or a SemitoneOctave whose
        /// octave must also match; any other object leaves result false. The review item or
        /// previous-answer display is recorded before the canPressAnswer check.
        /// </summary>
        void ExecuteNoteButtonTouchCommand(object note)
        {
            var correctSemitoneOctave = gameService.CurrentNote;
            bool result = false;
            var semitone = note as Semitone;

            if (semitone != null)
            {
                var noteSelectorMode = App.NoteSelectorMode;

                switch (noteSelectorMode)
                {
                    case NoteSelectorMode.Keyboard:
                        // The keyboard compares only Semitone.Value.
                        result = semitone.Value == correctSemitoneOctave.Semitone.Value;
                        break;

                    case NoteSelectorMode.NoteGrid:
                        // The grid uses the note-only comparison in ear games and the full
                        // comparison in every other game.
                        result = IsEarGame ? gameService.NoteOnlyEquals(semitone) : gameService.NoteEquals(semitone);
                        break;
                    
                    default:
                        break;
                }

                UpdateReviewItems(result, new GuessNoteCorrectAnswer
                {
                    IsEarGame = IsEarGame,
                    StaveMode = StaveMode,
                    SemitoneOctave = correctSemitoneOctave
                }, semitone);
            }
            else
            {
                var item = note as SemitoneOctave;

                if (item != null)
                {
                    result = correctSemitoneOctave.NoteAndOctaveEquals(item);

                    DisplayPrevItem?.Invoke(this, new TunerControlPrevItem() {
                        CorrectAnswer = correctSemitoneOctave,
                        UserAnswer = item
                    });
                }
            }

            // Once TryUpdateScore accepts an answer, later presses are not scored until
            // ContinueGame sets canPressAnswer again.
            if (canPressAnswer)
            {
                if (TryUpdateScore(result))
                {
                    canPressAnswer = false;
                    // A correct answer clears the highlight; a wrong one highlights the correct
                    // note.
                    HighlightCorrectAnswer?.Invoke(this, new SemitoneOctaveEventArgs(result ? null : correctSemitoneOctave));
                    MessagingCenter.Send<object, bool>(this, "ShowResultPopup", result);
                }
            }
        }

        public bool IsEarGame
        {
            get
            {
                return CurrentGameType == GameType.EarGuessNoteTreble || CurrentGameType == GameType.EarGuessNoteBass || CurrentGameType == GameType.EarGuessNotePractice;
            }
        }

        public bool IsSingGame {
            get {
                return CurrentGameType == GameType.SingOrPlayPractice || CurrentGameType == GameType.SingOrPlayTrebleAndBass;
            }
        }

        /// <summary>
        /// True only for the two fixed bass modes. Modes that pick a random clef still report false
        /// here.
        /// </summary>
        bool IsBass {
            get {
                return CurrentGameType == GameType.GuessNoteBass || CurrentGameType == GameType.EarGuessNoteBass;
            }
        }

        void ExecutePlayButtonTouchCommand(object args)
        {
            _playerHelper.PlaySemitoneOctave(gameService.CurrentNote, IsBass);
        }

		public async override void ContinueGame(bool isCorrect)
		{
			if (CurrentGameType == GameType.GuessNoteSurvival)
			{
                if (isCorrect)
                {
                    // y is log base 100 of correctAnswerCount, so the time is 7.0 minus 6.8 times
                    // y. One correct answer gives 7.0s, 10 gives 3.6s, and 100 gives 0.2s.
                    var y = Math.Log10(correctAnswerCount) / Math.Log10(100);
                    var answerTimeSpan = 6.8 - y * 6.8 + 0.2;
                    TimeToEnd = (float)answerTimeSpan;
                    _initialTime = (float)answerTimeSpan;
                    NewNote();
                    canPressAnswer = true;
                }
                else {
                    // A wrong survival answer ends the game after the delay, without drawing a new
                    // note.
                    await OnEndTimerWithDelay(2000);
                }

			}
			else
			{
				// Outside survival mode, the next note follows whether or not the answer was
				// correct.
				NewNote();
                canPressAnswer = true;
			}
		}

        void NewNote()
        {
            var clefType = ClefType.Treble;

            switch (CurrentGameType)
            {
				case GameType.GuessNotePractice:
				case GameType.SingOrPlayPractice:

					// When practice allows both clefs, Next(1, 3) picks the ClefType value 1 or 2
					// at random.
					clefType = ClefType == ClefType.Both ? (ClefType)_random.Next(1, 3) : ClefType;

					gameService.NewNote(StartOctave, EndOctave, Notes);
					break;

                // Ear practice keeps the default treble clef, so StaveMode stays treble.
                case GameType.EarGuessNotePractice:

                    gameService.NewNote(StartOctave, EndOctave, Notes);
                    break;

                case GameType.GuessNoteTrebleAndBass:
                case GameType.GuessNoteSurvival:
                case GameType.SingOrPlayTrebleAndBass:

                    clefType = (ClefType)_random.Next(1, 3);

                    gameService.NewNote(clefType, null);
                    break;

                default:
                    clefType = IsBass ? ClefType.Bass : ClefType.Treble;

                    gameService.NewNote(clefType, null);
                    break;
            }

            // Any clef other than Bass is shown on the treble stave.
            StaveMode = (clefType == ClefType.Bass ? (int)ClefType.Bass : (int)ClefType.Treble);
            CurrentNotes = new SemitoneOctave[] { gameService.CurrentNote };

            // Sing games do not play the note, since the player must produce it.
            if (!IsSingGame) {
                ExecutePlayButtonTouchCommand(null);
            }
        }

        /// <summary>
        /// Stores the Notes list under the same key that LoadNotes reads.
        /// </summary>
        public void SaveCustomNotes()
        {
            var items = Notes.Select(item => new SemitoneDto(item)).ToArray();
            SettingsManager.SetObject(SettingsKey, items);
        }
    }
}
