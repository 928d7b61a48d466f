// Stand-in for Mono.Android's Android.Content: Context, Intent, receivers, providers, cursors and SharedPreferences
// (kept as JSON files under Application.DataDirectory).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Runtime;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
        Append = 32768,
    }

    public class Context : Java.Lang.Object
    {
        public const string PowerService = "power";
        public const string VibratorService = "vibrator";
        public const string WindowService = "window";
        public const string UsbService = "usb";
        public const string LayoutInflaterService = "layout_inflater";

        static readonly Dictionary<string, SharedPreferences> _preferences = new Dictionary<string, SharedPreferences>();
        static readonly List<Intent> _sentIntents = new List<Intent>();
        Res.Resources _resources;

        public Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Every intent the app asked the host to start or send, in order.
        public static IReadOnlyList<Intent> SentIntents => _sentIntents;

        // URI schemes that no app on the device opens (a device without the store app); a test's own call fills it.
        public static ISet<string> SchemesWithNoApp { get; } = new HashSet<string>();

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Res.Resources Resources => _resources ?? (_resources = new Res.Resources(this));
        public virtual Res.AssetManager Assets => Resources.Assets;
        /// <summary>
        /// The stub gives this fixed package name for every context, whereas Android reports the
        /// package of the app the context belongs to.
        /// </summary>
        public virtual string PackageName => "com.zendelix.chordiq.android";
        public virtual PM.PackageManager PackageManager { get; } = new PM.PackageManager();
        public virtual Java.IO.File CacheDir => Dir("cache");
        /// <summary>
        /// This is always null in the stub, whereas Android returns the context's theme.
        /// </summary>
        public virtual Res.Resources.Theme Theme => null;
        public virtual Android.Views.LayoutInflater LayoutInflater => new Android.Views.LayoutInflater(this);

        static Java.IO.File Dir(string name)
        {
            var path = System.IO.Path.Combine(Android.App.Application.DataDirectory, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        /// <summary>
        /// The mode argument is ignored, and the values live in a JSON file under shared_prefs,
        /// where Android keeps an XML file. As on Android, all callers that use the same name share
        /// one object.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (_preferences)
            {
                var file = System.IO.Path.Combine(Android.App.Application.DataDirectory, "shared_prefs", name + ".json");
                if (!_preferences.TryGetValue(file, out var preferences))
                {
                    preferences = _preferences[file] = new SharedPreferences(file);
                }
                return preferences;
            }
        }

        public virtual string GetString(int resId) => Resources.GetString(resId);
        public virtual string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case PowerService: return new Android.OS.PowerManager();
                case VibratorService: return new Android.OS.Vibrator();
                case UsbService: return new Android.Hardware.Usb.UsbManager();
                case LayoutInflaterService: return LayoutInflater;
                case WindowService: return new Android.Views.WindowManager();
                default: return null;
            }
        }

        /// <summary>
        /// Nothing is launched; the intent is only added to SentIntents. ActivityNotFoundException
        /// comes only when the URI's scheme is listed in SchemesWithNoApp, whereas Android throws
        /// it whenever no installed activity matches the intent.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            if (intent.Data != null && SchemesWithNoApp.Contains(intent.Data.Scheme))
            {
                throw new ActivityNotFoundException("No Activity found to handle " + intent.Data);
            }
            lock (_sentIntents) { _sentIntents.Add(intent); }
        }

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri) : this(action)
        {
            Data = uri;
        }

        /// <summary>
        /// The packageContext argument is ignored and only the type is kept, whereas Android builds
        /// a component name from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public Type ComponentType { get; set; }
        public ActivityFlags Flags { get; set; }
        public Android.OS.Bundle Extras { get; private set; } = new Android.OS.Bundle();
        public string Package { get; set; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras.Put(ExtraIntent, target);
            chooser.Extras.Put(ExtraTitle, title);
            return chooser;
        }

        public static Intent CreateChooser(Intent target, Java.Lang.ICharSequence title) => CreateChooser(target, title?.ToString());

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, float value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, Android.OS.IParcelable value) => Put(name, value);
        public Intent PutExtra(string name, Android.OS.Bundle value) => Put(name, value);
        public Intent PutExtra(string name, Java.Lang.ICharSequence value) => Put(name, value?.ToString());

        Intent Put(string name, object value)
        {
            Extras.Put(name, value);
            return this;
        }

        public string GetStringExtra(string name) => Extras.GetString(name);
        public Java.Lang.Object GetParcelableExtra(string name) => Extras.Get(name);
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public List<string> Actions { get; } = new List<string>();
        public void AddAction(string action) => Actions.Add(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities)
        {
            Authorities = authorities;
        }

        public string[] Authorities { get; }
        public bool Enabled { get; set; }
        public bool GrantUriPermissions { get; set; }
        public string Name { get; set; }
    }

    public class ContentValues : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void Put(string key, string value) => _values[key] = value;
        public void Put(string key, int value) => _values[key] = value;
        public void Put(string key, long value) => _values[key] = value;
        public void Put(string key, bool value) => _values[key] = value;
        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public int Size() => _values.Count;
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
        protected ContentProvider()
        {
        }

        protected ContentProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; set; } = Android.App.Application.Context;
        public abstract bool OnCreate();
        public abstract Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);
        public abstract string GetType(Android.Net.Uri uri);
        public abstract Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values);
        public abstract int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs);
        public abstract int Update(Android.Net.Uri uri, ContentValues values, string selection, string[] selectionArgs);

        public virtual Android.OS.ParcelFileDescriptor OpenFile(Android.Net.Uri uri, string mode)
        {
            throw new Java.IO.FileNotFoundException(uri?.ToString());
        }
    }

    public class UriMatcher : Java.Lang.Object
    {
        public const int NoMatch = -1;
        readonly int _noMatch;
        readonly List<Tuple<string, string, int>> _entries = new List<Tuple<string, string, int>>();

        public UriMatcher(int code)
        {
            _noMatch = code;
        }

        public void AddURI(string authority, string path, int code) => _entries.Add(Tuple.Create(authority, path ?? "", code));

        public int Match(Android.Net.Uri uri)
        {
            var path = (uri?.Path ?? "").Trim('/');
            foreach (var entry in _entries)
            {
                if (entry.Item1 != uri?.Host)
                {
                    continue;
                }
                var pattern = entry.Item2.Trim('/').Split('/');
                var parts = path.Split('/');
                if (pattern.Length == parts.Length && pattern.Zip(parts, (p, s) => p == "*" || p == s || (p == "#" && s.All(char.IsDigit))).All(ok => ok))
                {
                    return entry.Item3;
                }
            }
            return _noMatch;
        }
    }

    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
    }

    // One preferences file: values kept in memory and written as JSON on Commit/Apply.
    internal class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string _file;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public SharedPreferences(string file)
        {
            _file = file;
            if (File.Exists(file))
            {
                using (var document = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    foreach (var property in document.RootElement.EnumerateObject())
                    {
                        _values[property.Name] = Read(property.Value);
                    }
                }
            }
        }

        static object Read(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.String: return value.GetString();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Number: return value.TryGetInt64(out var l) ? (object)l : value.GetDouble();
                case JsonValueKind.Array: return value.EnumerateArray().Select(v => v.GetString()).ToList();
                default: return null;
            }
        }

        public IDictionary<string, object> All
        {
            get { lock (_values) { return new Dictionary<string, object>(_values); } }
        }

        T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                // A stored value of another type is converted with Convert.ChangeType, so a stored
                // long read by GetInt comes back as an int; Android throws ClassCastException in
                // that case.
                return _values.TryGetValue(key, out var value) && value != null ? (T)Convert.ChangeType(value, typeof(T)) : defValue;
            }
        }

        public bool Contains(string key) { lock (_values) { return _values.ContainsKey(key); } }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        void Save(Dictionary<string, object> changes, bool clear)
        {
            lock (_values)
            {
                if (clear)
                {
                    _values.Clear();
                }
                foreach (var change in changes)
                {
                    if (change.Value == null)
                    {
                        _values.Remove(change.Key);
                    }
                    else
                    {
                        _values[change.Key] = change.Value;
                    }
                }
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_file));
                File.WriteAllText(_file, JsonSerializer.Serialize(_values, new JsonSerializerOptions { WriteIndented = true }));
            }
        }

        class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _owner;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            bool _clear;

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                _changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor Clear() { _clear = true; return this; }
            /// <summary>
            /// Commit always returns true and writes the file before it returns, whereas Android
            /// returns false when the write fails. Apply is the same synchronous write here;
            /// Android's Apply updates memory at once and writes to disk in the background.
            /// </summary>
            public bool Commit() { _owner.Save(_changes, _clear); return true; }
            public void Apply() => Commit();
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
        {
            // A null context falls back to Application.Context here, whereas Android's call fails
            // on a null context.
            var owner = context ?? Android.App.Application.Context;
            return owner.GetSharedPreferences(owner.PackageName + "_preferences", Android.Content.FileCreationMode.Private);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        Navigation = 64,
        Orientation = 128,
        ScreenLayout = 256,
        ScreenSize = 1024,
        Density = 4096,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; } = "1.0";
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Any package name gets back an info with version "1.0", whereas Android throws
        /// NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo { PackageName = packageName };
        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo { PackageName = packageName };
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        int Count { get; }
        int Position { get; }
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }

    public class MatrixCursor : Java.Lang.Object, ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows = new List<object[]>();

        public MatrixCursor(string[] columnNames)
        {
            _columns = columnNames;
        }

        public int Count => _rows.Count;
        public int Position { get; private set; } = -1;

        public void AddRow(Java.Lang.Object[] columnValues) => _rows.Add(columnValues.Cast<object>().ToArray());
        public void AddRow(System.Collections.IEnumerable columnValues) => _rows.Add(columnValues.Cast<object>().ToArray());

        public string GetString(int columnIndex) => _rows[Position][columnIndex]?.ToString();
        public int GetInt(int columnIndex) => Convert.ToInt32(GetString(columnIndex));
        public long GetLong(int columnIndex) => Convert.ToInt64(GetString(columnIndex));
        public void Close() { }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text ?? "";
        }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        System.Uri Parsed => System.Uri.TryCreate(_text, UriKind.Absolute, out var uri) ? uri : null;

        public string Scheme => Parsed?.Scheme;
        public string Host => Parsed?.Host;
        public string Path => Parsed != null ? System.Uri.UnescapeDataString(Parsed.AbsolutePath) : _text;
        public string Query => Parsed?.Query.TrimStart('?');
        public IList<string> PathSegments => Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        public string LastPathSegment => PathSegments.LastOrDefault();
        public override string ToString() => _text;
    }
}
