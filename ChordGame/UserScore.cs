/*
 * A player's saved best score and result history.
 */
using Zendelix.Engine;
using Zendelix.Models;
using System.Collections.Generic;
using Zendelix;
using Zendelix.Services;

namespace ChordGame
{
    public class UserScore
    {
        public int BestScore { get; set; }
        public List<GameResultItem> GameResultHistory { get; set; }

        public UserScore(GameType gameType)
        {
            // Marathon starts at int.MaxValue because a lower score is better there, so any first
            // result beats it.
            this.BestScore = gameType == GameType.MarathonStaff ? int.MaxValue : 0;
        }
    }
}
