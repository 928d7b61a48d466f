/*
 * The play counts are kept in settings as one dictionary. UpdatePlayedGameStatistics reads it,
 * increments one count and writes it back. UpdateUserProperties derives its totals from the stored
 * copy and from AppRater's launch count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Helper;

namespace Zendelix.Services
{
    // Counts the games played per type and hands the totals to analytics as user properties.
    public class AnalyticsCollector
    {
        private const string PlayedKey = "analytics_played_games";

        private readonly ISettingsManager _settings;
        private readonly AppRater _appRater;

        public AnalyticsCollector(ISettingsManager settings, AppRater appRater)
        {
            _settings = settings;
            _appRater = appRater;
        }

        /// <summary>
        /// Read from settings on every access, so a change to the returned dictionary lasts only if
        /// it is written back with SetObject.
        /// </summary>
        public Dictionary<string, int> PlayedGames => _settings.GetObject<Dictionary<string, int>>(PlayedKey) ?? new Dictionary<string, int>();

        public void UpdatePlayedGameStatistics(Enum gameType)
        {
            var played = PlayedGames;
            // The key is the lowercased enum member name: Quiz counts under "quiz".
            var key = gameType.ToString().ToLowerInvariant();
            played[key] = (played.TryGetValue(key, out var count) ? count : 0) + 1;
            _settings.SetObject(PlayedKey, played);
        }

        public void UpdateUserProperties()
        {
            var played = PlayedGames;
            Analytics.SetUserProperty("games_played", played.Values.Sum().ToString());
            // The key with the highest count, or "none" when nothing has been played.
            Analytics.SetUserProperty("favorite_game", played.OrderByDescending(p => p.Value).Select(p => p.Key).FirstOrDefault() ?? "none");
            Analytics.SetUserProperty("launches", _appRater.Launches.ToString());
        }
    }
}
