// Stand-in for Mono.Android's Android.OS: Bundle, Build, binders, power and vibrator services, handlers, AsyncTask.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject
    {
    }

    public interface IBinder : IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }

        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle other)
        {
            if (other != null)
            {
                foreach (var pair in other._values)
                {
                    _values[pair.Key] = pair.Value;
                }
            }
        }

        public ICollection<string> KeySet() => _values.Keys;
        public int Size() => _values.Count;
        public bool IsEmpty => _values.Count == 0;
        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public void Remove(string key) => _values.Remove(key);
        public void Clear() => _values.Clear();
        internal void Put(string key, object value) => _values[key] = value;
        public Java.Lang.Object Get(string key) => _values.TryGetValue(key, out var value) ? value as Java.Lang.Object ?? (value is string s ? new Java.Lang.String(s) : null) : null;

        T Value<T>(string key, T defaultValue) => _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;

        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutFloat(string key, float value) => Put(key, value);
        public void PutDouble(string key, double value) => Put(key, value);
        public void PutStringArray(string key, string[] value) => Put(key, value);
        public void PutBundle(string key, Bundle value) => Put(key, value);
        public void PutParcelable(string key, IParcelable value) => Put(key, value);
        public string GetString(string key) => Value<string>(key, null);
        public string GetString(string key, string defaultValue) => Value(key, defaultValue);
        public int GetInt(string key) => Value(key, 0);
        public int GetInt(string key, int defaultValue) => Value(key, defaultValue);
        public long GetLong(string key) => Value(key, 0L);
        public long GetLong(string key, long defaultValue) => Value(key, defaultValue);
        public bool GetBoolean(string key) => Value(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Value(key, defaultValue);
        public float GetFloat(string key) => Value(key, 0f);
        public double GetDouble(string key) => Value(key, 0d);
        public string[] GetStringArray(string key) => Value<string[]>(key, null);
        public Bundle GetBundle(string key) => Value<Bundle>(key, null);
        public Java.Lang.Object GetParcelable(string key) => Value<Java.Lang.Object>(key, null);
    }

    public enum BuildVersionCodes
    {
        Base = 1,
        IceCreamSandwich = 14,
        IceCreamSandwichMr1 = 15,
        JellyBean = 16,
        JellyBeanMr1 = 17,
        JellyBeanMr2 = 18,
        Kitkat = 19,
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        OMr1 = 27,
        P = 28,
        Q = 29,
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
            public static string Release => "9";
            public static string Sdk => ((int)SdkInt).ToString();
        }

        public static string Manufacturer => "ChordIQ";
        public static string Model => "Stand-in";
        public static string Brand => "ChordIQ";
        public static string Device => "standin";
        public static string Product => "standin";
    }

    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);
        public bool IsScreenOn => true;

        public class WakeLock : Java.Lang.Object
        {
            internal WakeLock(string tag)
            {
                Tag = tag;
            }

            public string Tag { get; }
            public bool IsHeld { get; private set; }
            public void Acquire() => IsHeld = true;
            public void Acquire(long timeout) => IsHeld = true;
            public void Release() => IsHeld = false;
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
        AcquireCausesWakeup = 268435456,
        OnAfterRelease = 536870912,
    }

    // Keeps the vibrations it was asked for (milliseconds).
    public class Vibrator : Java.Lang.Object
    {
        static readonly List<long> _vibrations = new List<long>();

        public static IReadOnlyList<long> Vibrations => _vibrations;
        public bool HasVibrator => true;
        public void Vibrate(long milliseconds) { lock (_vibrations) { _vibrations.Add(milliseconds); } }
        public void Vibrate(long[] pattern, int repeat) => Vibrate(pattern.Length > 1 ? pattern[1] : 0);
        public void Cancel() { }
    }

    [Flags]
    public enum ParcelFileMode
    {
        ReadOnly = 268435456,
        WriteOnly = 536870912,
        ReadWrite = 805306368,
        Create = 134217728,
        Truncate = 67108864,
        Append = 33554432,
    }

    public class ParcelFileDescriptor : Java.Lang.Object
    {
        ParcelFileDescriptor(Java.IO.File file, ParcelFileMode mode)
        {
            File = file;
            Mode = mode;
        }

        public Java.IO.File File { get; }
        public ParcelFileMode Mode { get; }

        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!mode.HasFlag(ParcelFileMode.Create) && !file.Exists())
            {
                throw new Java.IO.FileNotFoundException(file.Path);
            }
            return new ParcelFileDescriptor(file, mode);
        }

        public void Close() { }
    }

    // Posted work runs at once; delayed work runs after its delay on the thread pool.
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public bool Post(Action action) { action(); return true; }
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }

    public abstract class AsyncTask : Java.Lang.Object
    {
        protected AsyncTask()
        {
        }

        protected AsyncTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);

        protected virtual void OnPreExecute() { }
        protected virtual void OnPostExecute(Java.Lang.Object result) { }

        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            OnPreExecute();
            Task.Run(() => DoInBackground(@params)).ContinueWith(t => OnPostExecute(t.Result));
            return this;
        }

        public bool Cancel(bool mayInterruptIfRunning) => true;
    }
}
