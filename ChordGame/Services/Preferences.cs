/*
 * Stores key-value settings in Android's default SharedPreferences through one lazily created
 * instance. The public Get and Set overloads pass straight to Platform methods of the same names.
 * Contains, Remove and Clear take a per-instance lock around the preferences. DateTime values are
 * saved as the long produced by ToBinary, so they round-trip through the long overloads.
 */
using Android.App;
using Android.Content;
using Android.Preferences;

namespace ChordGame.Services
{
    public partial class Preferences
    {
        /// <summary>
        /// Assigned once by PlatformInit in the private constructor. Every other member depends on
        /// it.
        /// </summary>
        ISharedPreferences sharedPreferences;

        /// <summary>
        /// Makes the key check, remove and clear operations run one at a time on this instance.
        /// </summary>
        readonly object locker = new object();
        private static Preferences instance;

        private Preferences()
        {
            PlatformInit();
        }

        public static Preferences Instance
        {
            get
            {
                // The instance is created on first access, which also loads the default
                // preferences.
                return instance ?? (instance = new Preferences());
            }
        }

        void PlatformInit()
        {
            sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
        }

        bool PlatformContainsKey(string key)
        {
            lock (locker)
            {
                return sharedPreferences.Contains(key);
            }
        }

        void PlatformRemove(string key)
        {
            lock (locker)
            {
                // Apply updates the in-memory preferences at once and writes to disk in the
                // background. The editor is disposed after the change has been applied.
                using (var sharedPreferencesEditor = sharedPreferences.Edit())
                {
                    sharedPreferencesEditor.Remove(key).Apply();
                }
            }
        }

        void PlatformClear()
        {
            lock (locker)
            {
                using (var sharedPreferencesEditor = sharedPreferences.Edit())
                {
                    // Removes every key in the default preferences file, including keys written by
                    // other code that uses the same file.
                    sharedPreferencesEditor.Clear().Apply();
                }
            }
        }

        public bool ContainsKey(string key)
        {
            return PlatformContainsKey(key);
        }

        public void Remove(string key)
        {
            PlatformRemove(key);
        }

        public void Clear()
        {
            PlatformClear();
        }

        public string Get(string key, string defaultValue)
        {
            return PlatformGet(key, defaultValue);
        }

        public bool Get(string key, bool defaultValue)
        {
            return PlatformGet(key, defaultValue);
        }

        public int Get(string key, int defaultValue)
        {
            return PlatformGet(key, defaultValue);
        }

        public double Get(string key, double defaultValue)
        {
            return PlatformGet(key, defaultValue);
        }

        public float Get(string key, float defaultValue)
        {
            return PlatformGet(key, defaultValue);
        }

        public long Get(string key, long defaultValue)
        {
            return PlatformGet(key, defaultValue);
        }

        public void Set(string key, string value)
        {
            PlatformSet(key, value);
        }

        public void Set(string key, bool value)
        {
            PlatformSet(key, value);
        }

        public void Set(string key, int value)
        {
            PlatformSet(key, value);
        }

        public void Set(string key, double value)
        {
            PlatformSet(key, value);
        }

        public void Set(string key, float value)
        {
            PlatformSet(key, value);
        }

        public void Set(string key, long value)
        {
            PlatformSet(key, value);
        }

        /// <summary>
        /// The two-argument DateTime overloads forward a null sharedName.
        /// </summary>
        public System.DateTime Get(string key, System.DateTime defaultValue) => Get(key, defaultValue, null);

        public void Set(string key, System.DateTime value) => Set(key, value, null);

        /// <summary>
        /// The default is also converted with ToBinary, so a missing key returns the default
        /// unchanged. The stored long encodes both ticks and Kind, and FromBinary restores both.
        /// </summary>
        public System.DateTime Get(string key, System.DateTime defaultValue, string sharedName) => System.DateTime.FromBinary(PlatformGet(key, defaultValue.ToBinary()));

        public void Set(string key, System.DateTime value, string sharedName) => PlatformSet(key, value.ToBinary());
    }
}
