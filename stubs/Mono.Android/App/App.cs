// Stand-in for Mono.Android's Android.App: Application (the app's Context and data folder, set by the host),
// Activity with a lifecycle the host drives, Service, Fragment and the manifest attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        static Context _context;
        static string _dataDirectory;

        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // The app's Context; the host sets it.
        public static Context Context
        {
            // When nothing has been set, the getter makes and keeps a fresh, unattached
            // Application, while on Android the runtime supplies the running app's context.
            get { return _context ?? (_context = new Application()); }
            set { _context = value; }
        }

        // Where SharedPreferences, cache and files live: CHORDIQ_DATA, else ./.data.
        public static string DataDirectory
        {
            get
            {
                return _dataDirectory ?? (_dataDirectory = System.IO.Path.GetFullPath(System.Environment.GetEnvironmentVariable("CHORDIQ_DATA") ?? ".data"));
            }
            set { _dataDirectory = value == null ? null : System.IO.Path.GetFullPath(value); }
        }

        public override Context ApplicationContext => this;

        public virtual void OnCreate()
        {
        }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Activity : ContextWrapper
    {
        Window _window;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Context ApplicationContext => Application.Context;
        public Window Window => _window ?? (_window = new Window(this));
        public virtual IWindowManager WindowManager { get; } = new WindowManager();
        public Intent Intent { get; set; } = new Intent(Intent.ActionMain);
        public Application Application => Application.Context as Application;
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public string Title { get; set; }
        public Result ResultCode { get; private set; }
        public Intent ResultData { get; private set; }

        // The state the host has driven the activity to: Created, Started, Resumed, Paused, Stopped or Destroyed.
        public string LifecycleState { get; private set; } = "New";

        public void PerformCreate(Bundle savedInstanceState)
        {
            LifecycleState = "Created";
            OnCreate(savedInstanceState);
            // OnPostCreate runs straight after OnCreate and before OnStart, while Android calls it
            // after OnStart and OnRestoreInstanceState.
            OnPostCreate(savedInstanceState);
        }

        public void PerformStart() { LifecycleState = "Started"; OnStart(); }
        public void PerformResume() { LifecycleState = "Resumed"; OnResume(); OnPostResume(); }
        public void PerformPause() { LifecycleState = "Paused"; OnPause(); }
        public void PerformStop() { LifecycleState = "Stopped"; OnStop(); }
        public void PerformDestroy() { LifecycleState = "Destroyed"; IsDestroyed = true; OnDestroy(); }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public virtual void Finish() => IsFinishing = true;
        // No other activity runs here: the one started answers at once that the user cancelled.
        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            StartActivity(intent);
            OnActivityResult(requestCode, Result.Canceled, null);
        }

        /// <summary>
        /// This overload only starts the activity and OnActivityResult is never called, unlike the
        /// Intent overload above, while Android delivers a result once the started activity
        /// finishes.
        /// </summary>
        public virtual void StartActivityForResult(Type activityType, int requestCode) => StartActivity(new Intent(this, activityType));
        public void SetResult(Result resultCode) => ResultCode = resultCode;
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        /// <summary>
        /// Both setters ignore their argument, so false also adds the flag, while on Android false
        /// turns the behaviour off.
        /// </summary>
        public void SetTurnScreenOn(bool turnScreenOn) => Window.AddFlags(WindowManagerFlags.TurnScreenOn);
        public void SetShowWhenLocked(bool showWhenLocked) => Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
    }

    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Application Application => Application.Context as Application;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Nothing here sets it, so it stays null: Context is null and Resources falls back to
        /// Application.Context, while Android sets it when the fragment is attached.
        /// </summary>
        public Activity Activity { get; private set; }
        public Context Context => Activity;
        public View View { get; private set; }
        public Bundle Arguments { get; set; }
        public Android.Content.Res.Resources Resources => (Activity ?? Application.Context).Resources;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroy() { }
        public string GetString(int resId) => Resources.GetString(resId);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }
}

namespace Android
{
    // Android's own resource ids (android.R).
    public sealed partial class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
        }
    }
}
