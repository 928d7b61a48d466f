/*
 * Prepares the results screen after a game. It reads the finished score, compares it with the
 * stored best, and posts it to a leaderboard when it is a new best. It then assigns a rank label
 * and a progress value toward the next rank, and puts the result at the front of the saved
 * history. CurrentGameType and GameViewModel must be set before LoadCurrentScore runs, because the
 * rank lookup and the posting both read them.
 */
using GalaSoft.MvvmLight.Threading;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using Zendelix.Helper;
using Zendelix.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Zendelix.Rest;

namespace ChordGame
{
    public class GameResultViewModel : BaseViewModel
    {
        /// <summary>
        /// Each rank table maps a threshold to a label. A score gets the label of the first
        /// threshold it has not yet reached, and a score past the highest threshold keeps the
        /// highest entry.
        /// </summary>
        private readonly Dictionary<int, string> ranksMajorOrMinor = new Dictionary<int, string>()
                                                                   {
                                                                       { 100, AppResources.BeginnerLabel },
                                                                       { 200, AppResources.NoviceLabel },
                                                                       { 1000, AppResources.MasterLabel},
                                                                       { 2000, AppResources.MaestroLabel},
                                                                   };

        private readonly Dictionary<int, string> ranksInputChord = new Dictionary<int, string>()
                                                                   {
                                                                       { 10, AppResources.BeginnerLabel },
                                                                       { 20, AppResources.NoviceLabel },
                                                                       { 100, AppResources.MasterLabel},
                                                                       { 300, AppResources.MaestroLabel},
                                                                   };

        private readonly Dictionary<int, string> _ranksSurvivalMode = new Dictionary<int, string>()
                                                                               {
                                                                                   { 10, AppResources.BeginnerLabel },
                                                                                   { 30, AppResources.NoviceLabel },
                                                                                   { 70, AppResources.MasterLabel},
                                                                                   { 120, AppResources.MaestroLabel},
                                                                               };

        /// <summary>
        /// Sorted by key, this table runs from MaestroLabel at 16 down to BeginnerLabel at 120, the
        /// reverse of the other tables, which matches the lower-is-better comparison used for this
        /// mode.
        /// </summary>
        private readonly Dictionary<int, string> _ranksMarathonMode = new Dictionary<int, string>()
                                                                               {
                                                                                   { 16, AppResources.MaestroLabel },
                                                                                   { 32, AppResources.MasterLabel },
                                                                                   { 64, AppResources.NoviceLabel},
                                                                                   { 120, AppResources.BeginnerLabel},
                                                                               };

        public GameBaseViewModel GameViewModel { get; set; }

        protected GameType currentGameType;
        public GameType CurrentGameType
        {
            get
            {
                return this.currentGameType;
            }
            set
            {
                this.currentGameType = value;
                this.OnPropertyChanged("CurrentGameType");
            }
        }

        private int bestScore;
        public int BestScore
        {
            get
            {
                return this.bestScore;
            }
            set
            {
                this.bestScore = value;
                this.OnPropertyChanged("BestScore");
            }
        }

        private int currentScore;
        public int CurrentScore
        {
            get
            {
                return this.currentScore;
            }
            set
            {
                this.currentScore = value;
                this.OnPropertyChanged("CurrentScore");
            }
        }

        private KeyValuePair<int, string> currentRank;
        /// <summary>
        /// The setter ignores its value and only raises the change notification; the getter reads
        /// the currentRank field, which must be assigned first.
        /// </summary>
        public string CurrentRank
        {
            get { return this.currentRank.Value; }
            set
            {
                this.OnPropertyChanged("CurrentRank");
            }
        }

        private float scoreToNextRank;
        public float ScoreToNextRank
        {
            get
            {
                return this.scoreToNextRank;
            }
            set
            {
                this.scoreToNextRank = value;
                OnPropertyChanged("ScoreToNextRank");
            }
        }

        private List<GameResultItem> gameResultHistory;
        public List<GameResultItem> GameResultHistory
        {
            get
            {
                return this.gameResultHistory;
            }
            set
            {
                this.gameResultHistory = value;
                OnPropertyChanged("GameResultHistory");
            }
        }

        private Command retryCommand;
        public Command RetryCommand
        {
            // Each command is created on first access and reused after that.
            get { return this.retryCommand ?? (this.retryCommand = new Command(this.ExecuteRetryCommand)); }
        }

        private Command topScoresCommand;
        public Command TopScoresCommand
        {
            get { return this.topScoresCommand ?? (this.topScoresCommand = new Command(ExecuteWorldTopCommand)); }
        }

        private Command _backButtonCommand;
        public Command BackButtonCommand
        {
            get { return this._backButtonCommand ?? (this._backButtonCommand = new Command(this.ExecuteBackButtonCommand)); }
        }

        private Command _reviewCommand;
        public Command ReviewCommand
        {
            get { return this._reviewCommand ?? (this._reviewCommand = new Command(this.ExecuteReviewCommand)); }
        }

        public GameResultViewModel(INavigationService navigationService) : base(navigationService)
        {

        }

        /// <summary>
        /// The new best is written to userScore before the world-top check, so it is kept locally
        /// even when this game has no leaderboard. GameViewModel must not be null here.
        /// </summary>
        public async Task PostScore(UserScore userScore)
        {
            userScore.BestScore = this.CurrentScore;

            if (!GameViewModel.HasWorldTop) return;

            var boardId = GameViewModel.LeaderBoardId;

            // Only positive scores are posted, and only when LeaderboardHelper.CanPost allows it;
            // the last argument flags the marathon mode.
            if (this.CurrentScore > 0 && await LeaderboardHelper.CanPost())
            {
                await ServiceClient.PostUserScore(boardId, CurrentScore, currentGameType == GameType.MarathonStaff);
            }
        }

        public async Task LoadCurrentScore()
        {
            this.CurrentScore = App.CurrentScore;

            // When nothing is saved yet, a fresh UserScore supplies the starting best: 0, or
            // int.MaxValue for marathon.
            var userScore = App.GetUserScore(this.CurrentGameType, App.CurrentInstrument) ?? new UserScore(this.CurrentGameType);

            // Marathon counts a lower score as better, so a new best means CompareTo returns -1
            // there and 1 everywhere else; an equal score never counts.
            int compareResult = this.CurrentGameType == GameType.MarathonStaff ? -1 : 1;

            if (this.CurrentScore.CompareTo(userScore.BestScore) == compareResult)
            {
                await this.PostScore(userScore);
            }

            Analytics.TrackEvent(typeof(GameResultPage).FullName, "Results", new Dictionary<string, object>(){
                { "score", this.CurrentScore },
                { "game", this.CurrentGameType.ToString() },
                { "instrument",  App.CurrentInstrument.ToString() }
            });
            // The game name is the lowercased game type and instrument joined by a hyphen.
            Analytics.EndGame($"{this.CurrentGameType.ToString().ToLowerInvariant()}-{App.CurrentInstrument.ToString().ToLowerInvariant()}", this.CurrentScore, true);

            // This runs after PostScore, so it already holds the new best when one was set.
            this.BestScore = userScore.BestScore;
            this.currentRank = GetCurrentRank(CurrentScore);
            this.CurrentRank = this.currentRank.Value;
            // Progress is the score divided by half the next threshold. Example with a major chord
            // game and a score of 150: the current key is 200 and the next key is 1000, so 150 /
            // 500 = 0.3. At the top rank the next rank is the current one, so a score of 2500
            // gives 2500 / 1000 = 2.5.
            this.ScoreToNextRank = CurrentScore / (GetNextRank(CurrentScore).Key / 2f);

            if (userScore.GameResultHistory == null || userScore.GameResultHistory.Count == 0)
            {
                userScore.GameResultHistory = new List<GameResultItem>();
            }

            // The newest result goes first, so the history reads from newest to oldest.
            userScore.GameResultHistory.Insert(0, new GameResultItem()
            {
                Score = this.CurrentScore,
                Date = DateTime.Now
            });

            // ToList makes a new list instance, which is stored back on userScore and also exposed
            // to the bindings.
            userScore.GameResultHistory = userScore.GameResultHistory.ToList();
            this.GameResultHistory = userScore.GameResultHistory;

            // Saves the updated best and history under this game type and instrument.
            App.SetUserScore(this.CurrentGameType, App.CurrentInstrument, userScore);
        }

        private Dictionary<int, string> GetRanks()
        {
            // Any game type without its own case falls back to the input chord table.
            switch (CurrentGameType)
            {
                case GameType.GuessNoteSurvival:
                    return this._ranksSurvivalMode;
                case GameType.MarathonStaff:
                    return this._ranksMarathonMode;
                case GameType.GuessMajorChord:
                case GameType.GuessMinorChord:
                    return this.ranksMajorOrMinor;
                default:
                    return this.ranksInputChord;
            }
        }

        private KeyValuePair<int, string> GetCurrentRank(int score)
        {
            // The thresholds are sorted in ascending order rather than relying on dictionary
            // order. Example with the major/minor table: a score of 50 is below 100, so it gets
            // the 100 entry; a score of 150 passes 100 and stops at 200.
            var ranks = GetRanks().OrderBy(it => it.Key).ToList();

            var result = ranks.Last();

            foreach (var item in ranks)
            {
                if (score < item.Key)
                {
                    result = item;
                    break;
                }
            }

            return result;
        }

        private KeyValuePair<int, string> GetNextRank(int score)
        {
            var ranks = GetRanks().OrderBy(it => it.Key).ToList();

            var currentRank = GetCurrentRank(score);
            // IndexOf finds the entry because GetCurrentRank returns an element of the same table
            // sorted the same way, and KeyValuePair equality compares both key and value.
            var currentIndex = ranks.IndexOf(currentRank);

            // At the last entry there is no higher rank, so the current one is returned.
            if (currentIndex != ranks.Count - 1)
                return ranks[currentIndex + 1];

            return currentRank;
        }

        private void ExecuteRetryCommand(object arg)
        {
            this.NavigationService.GoBack();
        }

        private void ExecuteWorldTopCommand(object arg)
        {
            var workspace = Resolve<Workspace>();

            // The top scores page opens only when EnsureUserId(false) returns true; otherwise
            // nothing happens.
            if (workspace.EnsureUserId(false))
            {
                NavigationService.NavigateTo("TopScoresPage", GameViewModel);
            }
        }

        private async void ExecuteBackButtonCommand(object arg)
        {
            // The cast requires the injected service to be the concrete NavigationService, or it
            // throws. Because the method is async void, a failure here is not passed back to the
            // caller.
            await ((NavigationService)this.NavigationService).PopToRoot();
        }

        private void ExecuteReviewCommand(object arg)
        {
            // The current game type is passed to the review page as the navigation parameter.
            NavigationService.NavigateTo("GameReviewPage", this.CurrentGameType);
        }
    }
}
