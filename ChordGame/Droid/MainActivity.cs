/*
 * Boots the Android side of the app. OnCreate initializes Xamarin.Forms and its UI plugins, caches
 * the sound bank for the Player, preloads ads, records the screen size in dp, and starts a USB
 * MIDI device watcher when the device supports one, then loads App. MIDI note events reach
 * WatcherHandler, which forwards them to this activity; the activity rebroadcasts them through
 * MessagingCenter under "OnMidiNoteChanged". The screen is kept on by window flags plus a wake
 * lock that OnResume acquires and OnPause releases. Back and Home presses go to the top page's
 * custom back action, and activity results are routed by request code.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using XF.GoogleAds.Platform.Droid;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Java.IO;
using JP.Valtelio.Driver.Midi.Device;
using ChordGame.Services;
using Zendelix;
using Zendelix.Services;

using Plugin.Permissions;

using PianoCompanion.Helper;

using Zendelix.Helper;
using Xamarin.Forms;

using JP.Valtelio.Driver;

namespace ChordGame.Droid
{
    /// <summary>
    /// ConfigurationChanges covers Orientation and ScreenSize, so rotation does not recreate the
    /// activity; OnConfigurationChanged receives the new configuration instead.
    /// </summary>
    [Activity(Theme = "@style/SplashTheme", ScreenOrientation = ScreenOrientation.Unspecified,
        Label = "ChordIQ",
        Icon = "@drawable/icon", Name = "com.zendelix.chordiq.android.MainActivity", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity, IHasAds
    {
        public const string Package = "com.zendelix.chordiq.android";

        /// <summary>
        /// Static handle to the running activity, reassigned on every OnCreate, so it always points
        /// at the most recently created instance.
        /// </summary>
        public static MainActivity Current { get; private set; }

        /// <summary>
        /// Because the method is async, everything after the awaited PostInit runs only once the
        /// sound bank is cached and the player is initialized. Ads, screen metrics, the MIDI
        /// watcher and LoadApplication therefore all come after audio setup.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Touches Window, which is available once base.OnCreate has run.
            PreventFromSleep();

            Current = this;

            // Forms must be initialized before the renderer and popup plugins that follow, and
            // before LoadApplication.
            Xamarin.Forms.Forms.Init(this, bundle);

            ImageCircle.Forms.Plugin.Droid.ImageCircleRenderer.Init();
            CarouselView.FormsPlugin.Android.CarouselViewRenderer.Init();

            Rg.Plugins.Popup.Popup.Init(this, bundle);

            Initializer.Init(this);

            // Passes this activity to the shared Workspace from the container.
            Container.Instance.Resolve<Workspace>().OnMainFormInit(this);

            await PostInit();

            _adProvider = new AdMobProvider();
            _adProvider.Preload(this);

            DisplayMetrics dm = Resources.DisplayMetrics;

            // Screen sizes are stored in dp, not pixels. For example, 1080 px wide at density 3.0
            // gives 360 dp.
            App.ScreenWidth = ConvertPixelsToDp(dm.WidthPixels);
            App.ScreenHeight = ConvertPixelsToDp(dm.HeightPixels);
            App.AndroidSmallestScreenWidthDp = Resources.Configuration.SmallestScreenWidthDp;

            Zendelix.SocialServicesHelper.Init(this);

            // The watcher is created only when the device supports it. Otherwise it stays null,
            // and OnDestroy checks for that.
            if (DeviceWatcher.IsSupported(this))
            {
                watcher = new DeviceWatcher(ApplicationContext);
                // The handler keeps only a weak reference to this activity; see WatcherHandler.
                watcher.SetEventHandler(new WatcherHandler(this));
            }

            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;
            TabLayoutResource = Resource.Layout.Tabbar;

            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, bundle);

            var tenjinApiKey = "YOUR_TENJIN_API_KEY";
            Com.Tenjin.Android.TenjinSDK.GetInstance(this, tenjinApiKey).Connect();

            // Runs last, so every platform service above is ready before the Forms App is
            // constructed.
            LoadApplication(new App());

            Analytics.TrackEvent("initializer", "init_end");
        }

        /// <summary>
        /// Forwards the result to the Permissions plugin so that its pending permission requests
        /// complete, then lets the base activity handle it.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Only the note number is passed on; the device, cable, channel and velocity are dropped.
        /// true marks a key press.
        /// </summary>
        public void OnMidiNoteOn(MidiInputDevice sender, int cable, int channel, int note, int velocity)
        {
            MessagingCenter.Send<object, PianoViewRenderer.NoteChangedEventArgs>(this, "OnMidiNoteChanged", new PianoViewRenderer.NoteChangedEventArgs(note, true));
        }

        /// <summary>
        /// Same message as note-on, with false marking a key release.
        /// </summary>
        public void OnMidiNoteOff(MidiInputDevice sender, int cable, int channel, int note, int velocity)
        {
            MessagingCenter.Send<object, PianoViewRenderer.NoteChangedEventArgs>(this, "OnMidiNoteChanged", new PianoViewRenderer.NoteChangedEventArgs(note, false));
        }


        /// <summary>
        /// Copies the bundled "gs.sf2" asset into the cache directory once and reuses it on later
        /// launches through the existence check. It then points the Player at that file and
        /// initializes it.
        /// </summary>
        private async Task PostInit()
        {
            var player = Container.Instance.Resolve<Player>();

            var path = (CacheDir).Path + "/gs.sf2";

            using (var stream = Android.App.Application.Context.Assets.Open(@"gs.sf2"))
            {
                var cachedFile = new Java.IO.File(path);
                if (!cachedFile.Exists())
                {
                    try
                    {
                        // Streams the asset in 1 MiB chunks until Read returns 0.
                        const int bufferSize = 1024 * 1024;

                        byte[] buffer = new byte[bufferSize];

                        // Writing to a ".tmp" file and renaming it afterwards means an interrupted
                        // copy never appears under the final name. The existence check then fails
                        // on the next start, and the copy is retried.
                        var tempFile = new Java.IO.File(path + ".tmp");
                        using (var outputStream = new FileOutputStream(tempFile))
                        {
                            int bytesRead;

                            while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                outputStream.Write(buffer, 0, bytesRead);
                            }

                            outputStream.Flush();
                        }

                        // A failed rename is turned into an exception rather than leaving the
                        // player pointed at a missing file.
                        if (!tempFile.RenameTo(cachedFile))
                            throw new Java.IO.IOException("Unable to move sound bank into cache");
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure during the copy is rethrown as a Java RuntimeException
                        // carrying only the original message.
                        throw new Java.Lang.RuntimeException(ex.Message);
                    }
                }
            }

            // BankPath must be set before Init so the player loads the cached bank.
            player.BankPath = path;
            player.Init();
        }

        /// <summary>
        /// Remains null until OnCreate gets past PostInit, so TryShowAd does nothing before then.
        /// </summary>
        private AdMobProvider _adProvider;

        /// <summary>
        /// Returns quietly when no provider exists yet. The "Ad.Shown" event is logged only when
        /// TryShow reports true, and any exception is logged instead of escaping this async void
        /// method.
        /// </summary>
        public async void TryShowAd()
        {
            try
            {
                if (_adProvider == null)
                    return;

                if (await _adProvider.TryShow(this))
                    Analytics.TrackEvent(this, "Ad.Shown");
            }
            catch (Exception ex)
            {
                Analytics.TrackException("TryShowAd.Error", ex);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Stops the MIDI watcher and clears the field so it is not destroyed twice.
        /// </summary>
        protected override void OnDestroy()
        {
            FontProvider.CleanUp();

            if (watcher != null)
            {
                watcher.Destroy();
                watcher = null;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Releases and drops the wake lock whenever the activity leaves the foreground. The null
        /// assignment lets the next OnResume acquire a fresh one.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            if (wakeLock != null)
            {
                wakeLock.Release();
                wakeLock.Dispose();
                wakeLock = null;
            }
        }

        /// <summary>
        /// Acquires a screen-bright wake lock only when none is held, which pairs one acquire with
        /// each OnPause release.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (wakeLock == null)
            {
                var pm = (PowerManager)this.GetSystemService(Context.PowerService);

                wakeLock = pm.NewWakeLock(WakeLockFlags.ScreenBright, "ChordIQ::Wakelock");
                wakeLock.Acquire();
            }
        }

        /// <summary>
        /// Keep device awake not locked
        /// </summary>
        private void PreventFromSleep()
        {
            // Keeps the screen on and dismisses the keyguard. From API level 27 the activity
            // methods turn the screen on and show over the lock screen; older versions use the
            // equivalent window flags.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn | WindowManagerFlags.DismissKeyguard);
            if ((int)Android.OS.Build.VERSION.SdkInt >= 27)
            {
                this.SetTurnScreenOn(true);
                this.SetShowWhenLocked(true);
            }
            else
            {
                //set flags programmatically on older phones that don't support Android 27 Methods
                Window.AddFlags(WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.TurnScreenOn);
            }
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // Needed because the attribute keeps rotation from recreating the activity, so the
            // orientation plugin learns of changes only here.
            Plugin.DeviceOrientation.DeviceOrientationImplementation.NotifyOrientationChange(newConfig.Orientation, true);
        }

        /// <summary>
        /// Request code GOOGLE_SIGNIN_RC (9001) goes to Google sign-in, and the Facebook login
        /// request code goes to Facebook sign-in. Every other code is handed to in-app billing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == GOOGLE_SIGNIN_RC)
            {
                Xamarin.Forms.DependencyService.Get<ISocialServices>().OnActivityResult(Zendelix.Engine.AuthenticationType.Google, requestCode, resultCode, data);
            }
            else if (requestCode == Xamarin.Facebook.Internal.CallbackManagerImpl.RequestCodeOffset.Login.ToRequestCode())
            {
                Xamarin.Forms.DependencyService.Get<ISocialServices>().OnActivityResult(Zendelix.Engine.AuthenticationType.Facebook, requestCode, resultCode, data);
            }
            else
            {
                Plugin.InAppBilling.InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
            }
        }

        /// <summary>
        /// Divides by the display density and truncates toward zero. For example, 1921 px at
        /// density 2.0 gives 960 dp.
        /// </summary>
        private int ConvertPixelsToDp(float pixelValue)
        {
            return (int)(pixelValue / Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// For the toolbar Home item, the last page in the main page's navigation stack is the top
        /// page. If it is a BasePage with a CustomBackButtonAction, that action runs and false is
        /// returned, skipping the default handling. Otherwise the base behavior applies.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                var mainPage = Xamarin.Forms.Application.Current.MainPage;

                var page = mainPage.Navigation.NavigationStack.LastOrDefault() as BasePage;
                if (page != null && page.CustomBackButtonAction != null)
                {
                    page.CustomBackButtonAction();
                    return false;
                }

                return base.OnOptionsItemSelected(item);
            }
            else
                return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Uses the same top-page lookup as Home. A custom back action replaces the system back
        /// behavior entirely.
        /// </summary>
        public override void OnBackPressed()
        {
            var mainPage = Xamarin.Forms.Application.Current.MainPage;

            var page = mainPage.Navigation.NavigationStack.LastOrDefault() as BasePage;
            if (page != null && page.CustomBackButtonAction != null)
            {
                page.CustomBackButtonAction();
                return;
            }
            base.OnBackPressed();
        }

        /// <summary>
        /// Null when MIDI is unsupported or after OnDestroy.
        /// </summary>
        private JP.Valtelio.Driver.DeviceWatcher watcher;

        /// <summary>
        /// Held only between OnResume and OnPause.
        /// </summary>
        private PowerManager.WakeLock wakeLock;

        public const int GOOGLE_SIGNIN_RC = 9001;
    }

    /// <summary>
    /// Handler of midi driver
    /// </summary>
    public class WatcherHandler : Java.Lang.Object, IDeviceWatcherEventHandler
    {

        /// <summary>
        /// A weak reference, so the driver holding this handler does not keep a destroyed activity
        /// alive. Context returns null once the activity has been collected.
        /// </summary>
        WeakReference wContext;
        public MainActivity Context
        {
            get
            {
                return wContext == null ? null : wContext.Target as MainActivity;
            }
            set
            {
                this.wContext = new WeakReference(value);
            }
        }

        public WatcherHandler(MainActivity context)
        {
            this.Context = context;
        }

        /// <summary>
        /// Only note-on and note-off are forwarded to the activity; all other driver callbacks
        /// below have empty bodies, so those events are ignored.
        /// </summary>
        public void OnMidiNoteOn(MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            Context.OnMidiNoteOn(p0, p1, p2, p3, p4);
        }

        public void OnMidiNoteOff(MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            Context.OnMidiNoteOff(p0, p1, p2, p3, p4);
        }

        public void OnDeviceAttached(Android.Hardware.Usb.UsbDevice p0)
        {

        }

        public void OnDeviceDetached(Android.Hardware.Usb.UsbDevice p0)
        {

        }

        public void OnMidiCableEvents(MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {

        }

        public void OnMidiChannelAftertouch(MidiInputDevice p0, int p1, int p2, int p3)
        {

        }

        public void OnMidiControlChange(MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {

        }

        public void OnMidiMiscellaneousFunctionCodes(MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {

        }

        public void OnMidiNRPNReceived(MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
        {

        }

        public void OnMidiPitchWheel(MidiInputDevice p0, int p1, int p2, int p3)
        {

        }

        public void OnMidiPolyphonicAftertouch(MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {

        }

        public void OnMidiProgramChange(MidiInputDevice p0, int p1, int p2, int p3)
        {

        }

        public void OnMidiRPNReceived(MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
        {

        }

        public void OnMidiSingleByte(MidiInputDevice p0, int p1, int p2)
        {

        }

        public void OnMidiSystemCommonMessage(MidiInputDevice p0, int p1, byte[] p2)
        {

        }

        public void OnMidiSystemExclusive(MidiInputDevice p0, int p1, byte[] p2)
        {

        }

        public void OnMidiInputDeviceAttached(MidiInputDevice p0)
        {

        }

        public void OnMidiInputDeviceDetached(MidiInputDevice p0)
        {

        }

        public void OnMidiOutputDeviceAttached(MidiOutputDevice p0)
        {

        }

        public void OnMidiOutputDeviceDetached(MidiOutputDevice p0)
        {

        }

        public void OnMidiReset(MidiInputDevice p0, int p1)
        {

        }
    }
}
