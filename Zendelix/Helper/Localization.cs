using System.Globalization;
using System.Resources;
using Android.Content;
using Zendelix.Services;

namespace Zendelix.Helper
{
    // ILocalization over the app's string table; a key with no text comes back as it is.
    public class Localization : ILocalization
    {
        private readonly Context _context;
        private readonly ResourceManager _resources;

        public Localization(Context context, ResourceManager resources)
        {
            _context = context;
            _resources = resources;
        }

        public string GetString(string key)
        {
            // A null or empty key comes back with no lookup, since ResourceManager.GetString
            // throws on a null name.
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            // Looked up for the current UI culture with the manager's fallbacks. A key with no
            // text comes back unchanged.
            return _resources.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}
