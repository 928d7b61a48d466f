/*
 * Reads and writes values by key in one private preferences file, converting them to and from text
 * through a serializer. The serializer is chosen on first use: the container's ISerializer if one
 * is registered, otherwise a ServiceStackSerializer. Writing null deletes the key, so a later read
 * returns default(T).
 */
using Android.Content;
using Zendelix.Services;

namespace Zendelix
{
    // ISettingsManager over Android's SharedPreferences: every object is kept as its JSON text.
    public class SettingsManager : ISettingsManager
    {
        private readonly Context _context;
        /// <summary>
        /// Not readonly because Serializer fills it on first use. It is then kept even if the
        /// container registers a different ISerializer later.
        /// </summary>
        private ISerializer _serializer;

        public SettingsManager(Context context)
        {
            _context = context;
        }

        // Looked up on each use, so the store always follows the app's current data folder.
        private ISharedPreferences Preferences => _context.GetSharedPreferences("zendelix_settings", FileCreationMode.Private);

        private ISerializer Serializer => _serializer ?? (_serializer = Container.Instance.HasService<ISerializer>()
            ? Container.Instance.Resolve<ISerializer>()
            : new ServiceStackSerializer());

        public T GetObject<T>(string key)
        {
            // A missing key gives default(T) without calling the serializer.
            var json = Preferences.GetString(key, null);
            return json == null ? default(T) : Serializer.FromString<T>(json);
        }

        public void SetObject(string key, object value)
        {
            var editor = Preferences.Edit();
            if (value == null)
            {
                editor.Remove(key);
            }
            else
            {
                // Strings get no special path. SetString serializes its value like any object, so
                // it has to be read back with GetObject<string>.
                editor.PutString(key, Serializer.ToString(value));
            }
            // Apply returns at once and writes to disk in the background. The in-memory
            // preferences already hold the change for the next GetObject.
            editor.Apply();
        }

        public void SetString(string key, string value)
        {
            SetObject(key, value);
        }
    }
}
