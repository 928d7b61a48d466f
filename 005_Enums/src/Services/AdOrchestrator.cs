using System;

namespace Zendelix.Services
{
    // Decides when an interstitial may be shown: every n-th finished game, at least some seconds apart,
    // and never when the rating prompt is due.
    public class AdOrchestrator
    {
        private const string GamesKey = "ads_games_since_last";
        private const string LastShownKey = "ads_last_shown";

        private readonly ISettingsManager _settings;
        private readonly AppRater _appRater;
        private readonly int _minSecondsBetweenAds;
        private readonly int _gamesBetweenAds;

        public AdOrchestrator(ISettingsManager settings, AppRater appRater, int minSecondsBetweenAds, int gamesBetweenAds)
        {
            _settings = settings;
            _appRater = appRater;
            _minSecondsBetweenAds = minSecondsBetweenAds;
            _gamesBetweenAds = gamesBetweenAds;
        }

        public bool ShouldShowAd(DateTime now)
        {
            var games = _settings.GetObject<int>(GamesKey) + 1;
            var lastShown = _settings.GetObject<DateTime?>(LastShownKey);
            var show = games >= _gamesBetweenAds && !_appRater.IsPromptDue &&
                       (lastShown == null || (now - lastShown.Value).TotalSeconds >= _minSecondsBetweenAds);
            if (show)
            {
                games = 0;
                _settings.SetObject(LastShownKey, now);
            }
            _settings.SetObject(GamesKey, games);
            return show;
        }
    }
}
