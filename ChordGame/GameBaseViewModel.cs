/*
 * Shared game-round logic for the game pages. LeaderBoardIdInfo is a key that compares by value
 * and pairs a game type with an optional instrument. GameBaseViewModel drives one timed round. A
 * page calls BindTimer and then ResetGame, which clears the score, picks the starting clock for
 * the game type, subscribes to app sleep and resume messages and starts a 250 ms timer. Each tick
 * moves the clock, down for most types and up for MarathonStaff, until it reaches zero and
 * OnEndTimerWithDelay navigates to the result page. The protected TryUpdateScore and
 * UpdateReviewItems turn answers into score changes, but only while the timer runs, and into
 * App-wide lists of wrong answers.
 */
using ChordGame.ViewModels;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Engine.Core.Build;
using Zendelix.Helpers;
using Zendelix.Services;
using System.Collections.Generic;
using System.Timers;
using Xamarin.Forms;
using System.Threading.Tasks;
using Zendelix.Games;

namespace ChordGame
{
	/// <summary>
	/// Two instances are equal when both the game type and the instrument match, and two null
	/// instruments count as a match.
	/// </summary>
	public class LeaderBoardIdInfo
    {
	    public GameType LeaderBoardGameType { get; set; }

	    public Instrument? LeaderBoardInstrument { get; set; }
        public LeaderBoardIdInfo(GameType gameType, Instrument? instrument = null)
	    {
	        LeaderBoardGameType = gameType;
	        LeaderBoardInstrument = instrument;
	    }

	    public override bool Equals(object obj)
	    {
	        var that = obj as LeaderBoardIdInfo;
	        if (that == null)
	        {
	            return false;
	        }

	        return LeaderBoardGameType == that.LeaderBoardGameType && LeaderBoardInstrument == that.LeaderBoardInstrument;
	    }

	    public override int GetHashCode()
	    {
	        // The game type is multiplied by 397 to spread it over higher bits before the
	        // instrument hash is mixed in. A null instrument adds 0, since the hash of an empty
	        // Nullable is 0. Equal keys therefore always produce equal hashes.
	        return ((int)LeaderBoardGameType * 397) ^ LeaderBoardInstrument.GetHashCode();
	    }
	}


    public class GameBaseViewModel : BaseViewModel
    {
        #region Services

	    private readonly ISettingsManager _settingsManager;

        protected readonly PlayerHelper _playerHelper;

        protected GameService gameService;

        /// <summary>
        /// Ticks every 250 ms, as set in the constructor. Its Elapsed handler is attached only
        /// between BindTimer and UnbindTimer. Its Enabled flag decides whether TryUpdateScore
        /// counts an answer.
        /// </summary>
        protected Timer gameTimer;

        /// <summary>
        /// Each five answers in a row raise the multiplier by one (see TryUpdateScore).
        /// </summary>
        protected const int correctAnswersToNextMultiplier = 5;

        #endregion

        #region Properties

	    protected ISettingsManager SettingsManager => _settingsManager;

        protected int correctAnswerCount;

        public string LeaderBoardId { get; set; }

        /// <summary>
        /// Static field initializers run in declaration order, so Offset must stay above
        /// GuitarTuning. If it were declared after the array, Offset would still be 0 when the
        /// array is built.
        /// </summary>
        private static int Offset = 0x24;
        /// <summary>
        /// Six values in the order the inline comments name them. With Offset 0x24 (36) they work
        /// out to 40, 45, 50, 55, 59 and 64.
        /// </summary>
        public static readonly int[] GuitarTuning =
        {
            Offset + 4, //EStringDefault
            Offset + 9, //A
                Offset + 14, //D
                Offset + 19, //G
                Offset + 23, //B
                Offset + 28, //E
        };

        public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary
        {
            get { return null; }
        }

        public virtual bool HasWorldTop => LeaderBoardId != null;

	    public virtual bool HasReview => GameReviewViewModel.GetReviewItemsCount(CurrentGameType) != 0;

	    public virtual Color[] ResultScreenTitleColors
	    {
	        get; set;
	    } = {Colors.MajorButtonColor, Color.White, Colors.MinorButtonColor};

	    public virtual string ResultScreenTitle
        {
            get; set;
        }
        protected GameType currentGameType;
        public virtual GameType CurrentGameType
        {
            get { return currentGameType; }
            set
            {
                currentGameType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The current streak multiplier, which goes back to 1 after a reset or a miss.
        /// </summary>
        protected int scoreMultiplier = 1;

        protected bool isPaused;

        /// <summary>
        /// Marks a pause caused by the app going to sleep. It lets resume restart only what sleep
        /// stopped and leave a manual pause in place.
        /// </summary>
        protected bool autoPaused;
        /// <summary>
        /// Oyun sayacı
        /// </summary>
        protected float timeToEnd;

        /// <summary>
        /// The raw clock in seconds, moved by 0.25 on each tick. The setter notifies only
        /// TimeToEndInt, so bindings to TimeToEnd itself receive no change notifications.
        /// </summary>
        public float TimeToEnd
        {
            get { return timeToEnd; }
            set
            {
                timeToEnd = value;
                OnPropertyChanged(nameof(TimeToEndInt));
            }
        }
        /// <summary>
        /// Whole seconds rounded up: 6.75 reads as 7, and only 0 or less reads as 0. The
        /// end-of-round check and StartTimer compare this value with zero. Setting it writes the
        /// whole number straight into the raw clock.
        /// </summary>
        public int TimeToEndInt
        {
            get { return (int) System.Math.Ceiling(timeToEnd); }
            set
            {
                timeToEnd = value;
                OnPropertyChanged(nameof(TimeToEndInt));
            }
        }
        /// <summary>
        /// Cleared while the round ends, and set again on the main thread right after navigating to
        /// the result page.
        /// </summary>
        protected bool canPressAnswer = true;

        protected int score;

        public int Score
        {
            get { return score; }
            set
            {
                score = value;
                OnPropertyChanged();
            }
        }

        public bool IsPaused
        {
            get { return isPaused; }
            set
            {
                isPaused = value;
                OnPropertyChanged();
            }
        }

	    /// <summary>
	    /// False before the first start, while paused and after the round ends.
	    /// </summary>
	    public bool TimerStatus => gameTimer.Enabled;

        protected Command pauseButtonTouchCommand;

        /// <summary>
        /// Created on first use and then reused; each execution toggles between paused and running.
        /// </summary>
        public Command PauseButtonTouchCommand => pauseButtonTouchCommand ?? (pauseButtonTouchCommand = new Command(ExecutePauseButtonTouchCommand));

        #endregion;

        public GameBaseViewModel(INavigationService navigationService) : base(navigationService)
        {
            _settingsManager = Container.Instance.Resolve<ISettingsManager>();
            // A 250 ms interval, so each tick moves the clock by a quarter second.
            gameTimer = new Timer(250);
            _playerHelper = new PlayerHelper();
        }

        #region Public Methods

        /// <summary>
        /// Starts a new round. Call BindTimer first: this method ends by starting the timer, and
        /// without the Elapsed handler the clock would never move.
        /// </summary>
        public virtual void ResetGame()
        {
            // When the app sleeps, a running round is stopped and flagged as auto-paused. A round
            // the player already paused is left alone.
            MessagingCenter.Subscribe<object>(this, "OnApplicationSleep", async s =>
            {
                if (!IsPaused)
                {
                    autoPaused = true;
                    await StopTimer();
                }
            });

            // On resume, only a round that sleep stopped is restarted.
            MessagingCenter.Subscribe<object>(this, "OnApplicationResume", s =>
            {
                if (autoPaused)
                {
                    autoPaused = false;
                    StartTimer();
                }
            });

            // Reset game state
            gameService = new GameService();
            ResetScore();
            // Starting clock in seconds for each game type. MarathonStaff starts at 0 because its
            // clock counts up, and every unlisted type gets 90.
            switch (CurrentGameType)
            {
                case GameType.MarathonStaff:
                    TimeToEndInt = 0;
                    break;
                case GameType.GuessNoteSurvival:
                    TimeToEndInt = 7;
                    break;
                case GameType.TwoChords:
                case GameType.MinorOrMajor:
                    TimeToEndInt = 45;
                    break;
                case GameType.KeySignatureTrebleMajor:
                case GameType.KeySignatureTrebleMinor:
                case GameType.KeySignatureBassMajor:
                case GameType.KeySignatureBassMinor:
                    TimeToEndInt = 60;
                    break;
                case GameType.CustomChord:
                case GameType.CustomScale:
                    TimeToEndInt = 45;
                    break;
                default:
                    TimeToEndInt = 90;
                    break;
            }

	        Zendelix.Helper.Analytics.TrackEvent(this, "StartGame", new Dictionary<string, object>
	        {
	            { "game", CurrentGameType.ToString() ?? "" },
	            {"instrument", App.CurrentInstrument.ToString() ?? ""}
	        });
	        // Game type and instrument, lower-cased and joined by a hyphen; for example, a
	        // MinorOrMajor round on piano gives minorormajor-piano.
	        Zendelix.Helper.Analytics.StartGame($"{CurrentGameType.ToString().ToLowerInvariant()}-{App.CurrentInstrument.ToString().ToLowerInvariant()}");
           
            StartTimer();
        }

        /// <summary>
        /// Restarts the timer and the player whatever the answer was; isCorrect is not read here.
        /// </summary>
        public virtual void ContinueGame(bool isCorrect)
        {
            ResumeTimer();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Applies one answer and returns true. When the timer is not running (paused, ended or not
        /// yet started), it changes nothing and returns false.
        /// </summary>
        protected bool TryUpdateScore(bool isCorrectAnswer)
        {
            if (TimerStatus)
            {
                if (isCorrectAnswer)
                {
                    correctAnswerCount++;
                }
                switch (CurrentGameType)
                {
                    // Survival: the score is the number of correct answers so far. Wrong answers
                    // neither subtract nor reset the count.
                    case GameType.GuessNoteSurvival:
                        if (isCorrectAnswer)
                        {
                            Score = correctAnswerCount;
                        }
                        break;
                    // Marathon: the score becomes the elapsed seconds, rounded up, on any answer.
                    case GameType.MarathonStaff:
                        Score = TimeToEndInt;
                        break;
                    // Other games use a streak multiplier of streak/5 + 1. Example: the 4th
                    // correct answer in a row gives multiplier 1 and adds 4, and the 5th gives 2
                    // and adds 10. A miss after that five-answer streak subtracts 5*2/2 = 5 and
                    // resets both the streak and the multiplier.
                    default:
                        if (isCorrectAnswer)
                        {
                            scoreMultiplier = correctAnswerCount / correctAnswersToNextMultiplier + 1;
                            Score += scoreMultiplier * correctAnswerCount;
                        }
                        else
                        {
                            Score -= correctAnswerCount * scoreMultiplier / 2;
                            scoreMultiplier = 1;
                            correctAnswerCount = 0;
                        }
                        break;
                }
                // Mirrors the score into App.CurrentScore, which ResetScore also zeroes.
                App.CurrentScore = Score;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Records a wrong answer in the App-wide review list for the current game type, grouped by
        /// correct answer, each with a counted list of distinct wrong answers. Example: answering X
        /// twice and Y once where Z was expected gives one Z entry with X counted 2 and Y counted
        /// 1. Correct answers leave the list untouched.
        /// </summary>
        protected void UpdateReviewItems<T, K>(bool isCorrectAnswer, T correctAnswer, K userAnswer)
        {
            if (!isCorrectAnswer)
            {
                var reviewItems = App.GetGameReviewItems<T, K>(CurrentGameType);

                // Matching uses Equals, so T and K need value equality for repeated answers to be
                // grouped together.
                var index = reviewItems.FindIndex(item => item.CorrectAnswer.Equals(correctAnswer));
                if (index < 0)
                {
                    reviewItems.Add(new GameReviewItem<T, K>
                    {
                        CorrectAnswer = correctAnswer,
                        WrongAnswers = new List<GameErrorItem<K>>
                        {
                            new GameErrorItem<K>
                            {
                                UserAnswer = userAnswer,
                                Count = 1
                            }
                        }
                    });
                }
                else
                {
                    var item = reviewItems[index];

                    index = item.WrongAnswers.FindIndex(errorItem => errorItem.UserAnswer.Equals(userAnswer));
                    if (index < 0)
                    {
                        item.WrongAnswers.Add(new GameErrorItem<K>
                        {
                            UserAnswer = userAnswer,
                            Count = 1
                        });
                    }
                    else
                    {
                        item.WrongAnswers[index].Count++;
                    }
                }

                // The list is written back after each change, so the update is saved whether the
                // getter returns the stored list or a copy.
                App.SetGameReviewItems(CurrentGameType, reviewItems);
            }
        }

        #endregion

        #region Private Methods

        private void ResetScore()
        {
            scoreMultiplier = 1;
            correctAnswerCount = 0;
            Score = 0;
            App.CurrentScore = 0;
        }

        /// <summary>
        /// Runs on each tick on a thread-pool thread, because no synchronizing object is set. For
        /// this reason the round's end switches to the main thread before navigating.
        /// </summary>
        private void GameTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // MarathonStaff counts up and returns before the zero check, so the clock never ends
            // its round.
            if (CurrentGameType == GameType.MarathonStaff)
            {
                TimeToEnd += (float)gameTimer.Interval/1000.0f;
                return;
            }
            // In training mode the clock stands still, except in GuessNoteSurvival. A still clock
            // above zero therefore never ends the round.
            if (!_settingsManager.GetObject<bool>("training_mode_on") ||
                CurrentGameType == GameType.GuessNoteSurvival)
            {
                TimeToEnd -= (float)gameTimer.Interval/1000.0f;
            }
            // Reached once the raw clock is at or below 0. The end path stops the timer as its
            // first await.
            if (TimeToEndInt == 0)
            {
                OnEndTimer();
            }
        }

        /// <summary>
        /// Starts only when time remains or the game counts up. A round whose clock is already 0
        /// ends at once instead, and a negative clock does neither.
        /// </summary>
        private void StartTimer()
        {
            if (TimeToEndInt > 0 || CurrentGameType == GameType.MarathonStaff)
            {
                IsPaused = false;
                Container.Instance.Resolve<Zendelix.Services.Player>().StartPlayer(true);
                gameTimer.Start();
            }
            else if (TimeToEndInt == 0)
            {
                OnEndTimer();
            }
        }

        /// <summary>
        /// Stops the player and then the timer, and sets IsPaused so that the next toggle goes
        /// through StartTimer.
        /// </summary>
        private async Task StopTimer()
        {
            await Container.Instance.Resolve<Zendelix.Services.Player>().Stop();
            gameTimer.Stop();
            IsPaused = true;
        }

        /// <summary>
        /// Restarts without checking the clock or changing IsPaused.
        /// </summary>
        private void ResumeTimer()
        {
            Container.Instance.Resolve<Zendelix.Services.Player>().StartPlayer(true);
            gameTimer.Start();
        }

        /// <summary>
        /// Stops the timer and then the player, leaving IsPaused as it is. It is used when the
        /// round ends and when the page disappears.
        /// </summary>
        public async Task PauseTimer()
        {
            gameTimer.Stop();
            await Container.Instance.Resolve<Zendelix.Services.Player>().Stop();
        }

        /// <summary>
        /// Each call adds the handler once more, so calls must pair one-to-one with UnbindTimer.
        /// </summary>
        public void BindTimer()
        {
            gameTimer.Elapsed += GameTimerElapsed;
        }

        public void UnbindTimer()
        {
            gameTimer.Elapsed -= GameTimerElapsed;
        }

        /// <summary>
        /// Declared async void because it is called from the tick handler and from StartTimer,
        /// neither of which awaits it.
        /// </summary>
        private async void OnEndTimer()
        {
            await OnEndTimerWithDelay(0);
        }

        /// <summary>
        /// Ends the round. It blocks answers, stops the timer and player, and drops the sleep and
        /// resume subscriptions so a later resume cannot restart a finished round. It then waits
        /// delay milliseconds and, on the main thread, navigates to GameResultPage with this view
        /// model before allowing answers again.
        /// </summary>
        protected async Task OnEndTimerWithDelay(int delay)
        {
            canPressAnswer = false;
            await PauseTimer();
            MessagingCenter.Unsubscribe<object>(this, "OnApplicationSleep");
            MessagingCenter.Unsubscribe<object>(this, "OnApplicationResume");

            await Task.Delay(delay);
            Device.BeginInvokeOnMainThread(() =>
            {
                NavigationService.NavigateTo("GameResultPage", this);
                canPressAnswer = true;
            });
        }

        /// <summary>
        /// A paused round restarts through StartTimer, which ends the round instead if the clock is
        /// at 0. A running round is stopped.
        /// </summary>
        private async void ExecutePauseButtonTouchCommand()
        {
            if (IsPaused)
            {
                StartTimer();
            }
            else
            {
                await StopTimer();
            }
        }

        #endregion;
    }
}
