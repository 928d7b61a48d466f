namespace Zendelix.Services
{
    // The interstitial ads' scheduler; the app registers it at start.
    public class AdOrchestrator
    {
        public AdOrchestrator(ISettingsManager settings, AppRater appRater, int minSecondsBetweenAds, int gamesBetweenAds)
        {
        }
    }
}
