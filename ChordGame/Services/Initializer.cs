/*
 * Sets up the Android app's shared services and hands the current activity to the workspace. Crash
 * reporting starts on every call. The container setup runs only when no Workspace is registered
 * yet: it registers the serializer, settings, localization, analytics handlers, cache, the
 * Workspace itself and factories for the rater, ads, payments, analytics collector, service client
 * and player. Every call then sets up dialogs for the activity, gives the workspace a new
 * FormPresenter and runs OnMainFormInit. The context is cast with `as`, so anything that is not an
 * Activity is passed on as null.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Widget;
using ChordGame.Services;
using CrashlyticsKit;
using FabricSdk;
using Zendelix.Engine;
using Zendelix.Services;
using Zendelix.Helpers;
using Zendelix.Helper;
using Zendelix.Midi;
using Zendelix;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

namespace ChordGame.Services
{
	public class Initializer
	{
		public Initializer()
		{
		    
		}

		public static void Init(object context)
        {
            CrashlyticsKit.Initializer.Initialize(Crashlytics.Instance);
            FabricSdk.Initializer.Initialize(Fabric.Instance, context as Activity);

            var container = Container.Instance;
		    // The Workspace is registered inside this block, so a later call finds it and skips
		    // the block, leaving earlier registrations in place.
		    if (!container.HasService<Workspace>())
		    {
                container.Init(false, TrackPreviewMode.Local);
                container.Register<ISerializer>(new ServiceStackSerializer());
                container.Register<ISettingsManager>(new global::Zendelix.SettingsManager(global::Android.App.Application.Context));
                container.Register<ILocalization>(new Zendelix.Helper.Localization(global::Android.App.Application.Context, AppResources.ResourceManager));
                Analytics.AddHandler(new FirebaseAnalyticsHandler());

                CacheFactory.Init(new AndroidCacheProvider());

                App.UpdateTuning();
                
                Analytics.AddHandler(new AmplitudeAnalyticsHandler("AMPLITUDE_API_KEY"));
                Analytics.AddHandler(new FirebaseAnalyticsHandler());
                // Profile is resolved right away rather than in a factory, so it must already be
                // resolvable at this point.
                container.Register(new Workspace(container.Resolve<Profile>(), "ChordIQ", "com.example.chordiq.android")
                {FeedbackEmail = "feedback@chordiq.example"});

                Analytics.TrackEvent("initializer", "init_start");

                // These factories run only when their type is resolved. That is why PaymentService
                // can be registered before the ServiceClient it needs.
                container.Register<AppRater>(c =>
                    new AppRater(
                        c.Resolve<ISettingsManager>(),
                        c.Resolve<ILocalization>(),
                        c.Resolve<Workspace>(),
                        5));

                container.Register<AdOrchestrator>(c => new AdOrchestrator(c.Resolve<ISettingsManager>(), c.Resolve<AppRater>(), 40, 5));
                container.Register<PaymentService>(c => new PaymentService(c.Resolve<ServiceClient>(), c.Resolve<Workspace>(),
                    c.Resolve<ILocalization>(), c.Resolve<ISettingsManager>()));
                container.Register<AnalyticsCollector>(c => new AnalyticsCollector(c.Resolve<ISettingsManager>(), c.Resolve<AppRater>()));
                container.Register<ServiceClient>(t => new ServiceClient("https://www.chordiq.example",
                    t.Resolve<ISerializer>(), container.Resolve<Workspace>()));
                container.Register<Player>(t =>new PlatformPlayer(t.Resolve<Workspace>(), t.Resolve<MidiService>(), t.Resolve<Settings>())
                    { HasDefaultSequencer = true });

                SimpleIoc.Default.Register<ILinkAndShare>(() => DependencyService.Get<ILinkAndShare>());

                // Resolving AppRater runs its factory here, so the settings, localization and
                // Workspace registrations above must come first.
                container.Resolve<AppRater>().Started();
               
		    }

            // These steps are outside the guard and run on every call, so each new activity gets
            // its own dialogs and a fresh FormPresenter that replaces the previous one.
            UserDialogs.Init(context as Activity);
		   
            container.Resolve<Workspace>().FormPresenter = new FormPresenter(container.Resolve<Workspace>(), container.Resolve<ILocalization>());
            container.Resolve<Workspace>().OnMainFormInit(context as Activity);
		}
    }
}
