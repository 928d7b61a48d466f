/*
 * Exposes the leaderboard data for the board of the attached game view model: the user's best
 * score and position, the top three, and nearby results. Each value is a notifying property for
 * the page to bind. GameViewModel must be set before LoadTopScores runs or the share command
 * executes, since both read from it. The game type decides whether the marathon flag is sent with
 * the request.
 */
using Xamarin.Forms;

namespace ChordGame
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using GalaSoft.MvvmLight.Views;
	using Zendelix.Dto;
	using Zendelix.Engine;
	using Zendelix.Helper;

	public class TopScoresViewModel : BaseViewModel
	{
		private readonly INavigationService _navigationService;

		private int? bestScore;
		private int? bestPosition;

		private List<TopScoreItem> topScores;
		private List<TopScoreItem> nearestScores;

		/// <summary>
		/// Protected backing field; writing it directly skips the change notification that the
		/// property raises.
		/// </summary>
		protected GameType currentGameType;

		private Command shareTopCommand;

		public GameBaseViewModel GameViewModel { get; set; }

		public List<TopScoreItem> TopScores
		{
			get => topScores;
			set
			{
				topScores = value;
				OnPropertyChanged("TopScores");
			}
		}

		public List<TopScoreItem> NearestScores
		{
			get => nearestScores;
			set
			{
				nearestScores = value;
				OnPropertyChanged("NearestScores");
			}
		}

		public GameType CurrentGameType
		{
			get => currentGameType;
			set
			{
				currentGameType = value;
				OnPropertyChanged("CurrentGameType");
			}
		}

		public int? BestScore
		{
			get => bestScore;
			set
			{
				bestScore = value;
				OnPropertyChanged("BestScore");
			}
		}

		public int? BestPosition
		{
			get => bestPosition;
			set
			{
				bestPosition = value;
				OnPropertyChanged("BestPosition");
			}
		}

		/// <summary>
		/// Created on first access and reused afterwards.
		/// </summary>
		public Command ShareTopCommand =>
			shareTopCommand ?? (shareTopCommand = new Command(ExecuteShareTopCommand));

		public TopScoresViewModel(INavigationService navigationService)
		{
			// A null navigation service is rejected only on first run; otherwise null is accepted
			// and stored.
			if (App.IsFirstRun && navigationService == null)
			{
				throw new System.ArgumentNullException("navigationService");
			}

			_navigationService = navigationService;
		}

		public async Task LoadTopScores()
		{
			// The marathon flag is true only when the game type is MarathonStaff.
			var scores = await ServiceClient.GetUserScores(GameViewModel.LeaderBoardId, currentGameType == GameType.MarathonStaff);
			if (scores != null)
			{
				BestScore = scores.BestScore;
				BestPosition = scores.BestPosition;

				// A row is flagged as the current user when its Position equals BestPosition. With
				// BestPosition 7, an entry at position 7 is highlighted. When BestPosition is
				// null, no row is flagged, and a null Top3 leaves TopScores null.
				TopScores = scores.Top3?.Select(s => new TopScoreItem(s, scores.BestPosition.HasValue && s.Position == scores.BestPosition.Value, CurrentGameType)).ToList();
				NearestScores = scores.CloseResults?.Select(s => new TopScoreItem(s, scores.BestPosition.HasValue && s.Position == scores.BestPosition.Value, CurrentGameType)).ToList();
			}
			else
			{
				// A null response clears both lists, so rows from an earlier load do not stay on
				// screen.
				TopScores = null;
				NearestScores = null;
			}
		}

		private void ExecuteShareTopCommand(object arg)
		{
			// bestScore may be null here and is logged as it is; instrument and game type are
			// logged in lower case.
			Analytics.CustomEvent(this, "Share Top Scores", new Dictionary<string, object>
			{
				{ "best_score", bestScore },
				{ "instrument", App.CurrentInstrument.ToString().ToLowerInvariant() },
				{ "game_type", currentGameType.ToString().ToLowerInvariant() },
			}, true);

			// Pipe characters in the title become spaces, so "A|B" becomes "A B".
			var gameTitle = GameViewModel.ResultScreenTitle.Replace("|", " ");
			// Any instrument other than Piano gets the guitar label.
			var currInstrument = App.CurrentInstrument == Instrument.Piano ? AppResources.PianoLabel : AppResources.GuitarLabel;

			App.Locator.LinkAndShareProvider.ShareTopScreen(Forms.Context, bestScore, bestPosition, gameTitle,
				currInstrument.ToLower());
		}
	}
}
