using Zendelix.Services;

namespace ChordGame
{
    // Texts of game values in the app's language.
    public static class LocalizationHelper
    {
        // "Root position", "1st inversion", ...
        public static string GetInversionText(int inversion)
        {
            // The key is "inversion_" plus the number; 1 gives "inversion_1".
            return Container.Instance.Resolve<ILocalization>().GetString("inversion_" + inversion);
        }
    }
}
