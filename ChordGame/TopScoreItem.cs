/*
 * Extends the leaderboard score DTO with whether the row is the current user's and which game type
 * it belongs to, for use as a cell's binding context.
 */
using Zendelix.Dto;

namespace ChordGame
{
	public class TopScoreItem : UserScoreDto
	{
		public bool IsCurrUser { get; set; }

		public GameType CurrentGameType { get; set; }

		public TopScoreItem()
			: base()
		{
		}

		/// <summary>
		/// Copies Position, Source, Score and User from the given DTO. Other base members keep
		/// their default values.
		/// </summary>
		public TopScoreItem(UserScoreDto dto, bool isCurrUser, GameType gameType)
		{
			this.Position = dto.Position;
			this.Source = dto.Source;
			this.Score = dto.Score;
			this.User = dto.User;

			this.IsCurrUser = isCurrUser;

			this.CurrentGameType = gameType;
		}
	}
}
