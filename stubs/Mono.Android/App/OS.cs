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

        public int Size() => _values.Count;
        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public void Remove(string key) => _values.Remove(key);
        public void Clear() => _values.Clear();
        internal void Put(string key, object value) => _values[key] = value;
        /// <summary>
        /// Strings come back wrapped in Java.Lang.String, but ints, longs, booleans and floats give
        /// null, while Android returns them boxed.
        /// </summary>
        public Java.Lang.Object Get(string key) => _values.TryGetValue(key, out var value) ? value as Java.Lang.Object ?? (value is string s ? new Java.Lang.String(s) : null) : null;

        T Value<T>(string key, T defaultValue) => _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;

        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutFloat(string key, float value) => Put(key, value);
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
    }

    public enum BuildVersionCodes
    {
        JellyBean = 16,
        JellyBeanMr1 = 17,
        Lollipop = 21,
        M = 23,
        N = 24,
        P = 28,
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
        public static string Device => "standin";
        public static string Product => "standin";
    }

    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public class WakeLock : Java.Lang.Object
        {
            internal WakeLock(string tag)
            {
                Tag = tag;
            }

            public string Tag { get; }
            public bool IsHeld { get; private set; }
            public void Acquire() => IsHeld = true;
            /// <summary>
            /// The timeout is ignored and the lock stays held until Release, while Android lets it
            /// go when the timeout passes.
            /// </summary>
            public void Acquire(long timeout) => IsHeld = true;
            public void Release() => IsHeld = false;
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        ScreenBright = 10,
    }

    public class Vibrator : Java.Lang.Object
    {
        public void Vibrate(long milliseconds) { }
        public void Vibrate(long[] pattern, int repeat) => Vibrate(pattern.Length > 1 ? pattern[1] : 0);
        public void Cancel() { }
    }

    [Flags]
    public enum ParcelFileMode
    {
        ReadOnly = 268435456,
        Create = 134217728,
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

        /// <summary>
        /// Runs the action on the calling thread before returning, while Android queues it to run
        /// later on the handler's looper thread.
        /// </summary>
        public bool Post(Action action) { action(); return true; }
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
            // OnPostExecute runs on a thread-pool thread once DoInBackground ends, while Android
            // runs it on the UI thread.
            Task.Run(() => DoInBackground(@params)).ContinueWith(t => OnPostExecute(t.Result));
            return this;
        }

        /// <summary>
        /// Answers true but stops nothing, and OnPostExecute still runs, while on Android a
        /// cancelled task calls OnCancelled instead.
        /// </summary>
        public bool Cancel(bool mayInterruptIfRunning) => true;
    }
}
