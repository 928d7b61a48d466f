using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ChordGame;
using ChordGame.Droid;
using Xamarin.Forms;
using Xunit;
using MotionEvent = Android.Views.MotionEvent;
using MotionEventActions = Android.Views.MotionEventActions;

// The app keeps its state in statics, as on a device: tests that start it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChordIQ.Tests
{
    // Starts ChordIQ the way host/ChordIQ.Host does: a data folder, the stand-in server, then MainActivity's
    // lifecycle. Each Start is a fresh process as far as the app can tell: its statics are cleared first.
    public sealed class AppHarness : IDisposable
    {
        public MainActivity Activity { get; private set; }

        public ChordIQServer.Server Server { get; }

        public string DataDirectory { get; }

        private AppHarness(string dataDirectory)
        {
            DataDirectory = dataDirectory;
            Server = new ChordIQServer.Server();
            Server.Start();
            Zendelix.Services.ServiceClient.BaseUrl = Server.BaseUrl;
        }

        // onboarded: the first run is already over, so the main tabs show.
        public static AppHarness Start(bool onboarded = true, Action beforeStart = null)
        {
            var dataDirectory = Path.Combine(Path.GetTempPath(), "chordiq-tests", Guid.NewGuid().ToString("N"));
            var harness = new AppHarness(dataDirectory);
            if (onboarded)
            {
                harness.Launch();
                harness.Stop();
            }
            beforeStart?.Invoke();
            harness.Launch();
            return harness;
        }

        // Stops the activity and starts a new one on the same data, as a second run of the app.
        public void Restart()
        {
            Stop();
            Launch();
        }

        public Application App => Application.Current;

        // The page on screen: the top popup, modal page, or the current page inside navigation and tabs.
        public Page Shown
        {
            get
            {
                var popup = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault();
                if (popup != null)
                {
                    return popup;
                }
                var page = App.VisiblePage;
                while (true)
                {
                    if (page is NavigationPage navigation && navigation.CurrentPage != null)
                    {
                        page = navigation.CurrentPage;
                    }
                    else if (page is TabbedPage tabs && tabs.CurrentPage != null)
                    {
                        page = tabs.CurrentPage;
                    }
                    else
                    {
                        return page;
                    }
                }
            }
        }

        public T ShownAs<T>() where T : Page
        {
            Assert.IsAssignableFrom<T>(Shown);
            return (T)Shown;
        }

        // Waits for a condition that a timer or an awaited task brings about.
        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(20);
            }
        }

        // The elements of type T under root, the pages of a navigation stack included.
        public static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            if (root is T hit)
            {
                yield return hit;
            }
            var children = root is NavigationPage nav ? nav.Navigation.NavigationStack.Cast<Element>() : root.LogicalChildren;
            foreach (var child in children)
            {
                foreach (var found in Find<T>(child))
                {
                    yield return found;
                }
            }
        }

        // A finger's down and up on the native view that the platform made for the button.
        public static void Press(ExtendedButton button)
        {
            WaitFor(() => Xamarin.Forms.Platform.Android.Platform.GetRenderer(button) != null);
            var renderer = (ExtendedButtonRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(button);
            renderer.Layout(0, 0, 200, 100);
            long time = Environment.TickCount64;
            renderer.DispatchTouchEvent(MotionEvent.Obtain(time, time, MotionEventActions.Down, 100, 50, 0));
            renderer.DispatchTouchEvent(MotionEvent.Obtain(time, time + 50, MotionEventActions.Up, 100, 50, 0));
        }

        // Back to the tabs, on the Games tab's tab of that name: presses the game's button there. The staff tab has two
        // "practiceGameButton"s: intervals first, chords last.
        public void PressGame(string tab, string button, bool last = false)
        {
            var root = (NavigationPage)App.MainPage;
            root.PopToRootAsync().Wait();
            var bottom = (TabbedPage)root.CurrentPage;
            bottom.CurrentPage = bottom.Children[0];
            var games = (TabbedPage)bottom.CurrentPage;
            var page = games.Children.First(p => p.AutomationId == "tab_" + tab);
            games.CurrentPage = page;
            // Back from the Pro page, the tab may still be rebuilding its buttons.
            WaitFor(() => Find<MainMenuButton>(page).Any(b => b.AutomationId == button));
            var buttons = Find<MainMenuButton>(page).Where(b => b.AutomationId == button);
            Press(last ? buttons.Last() : buttons.First());
        }

        // The practice button of a game's settings page.
        public static void PressPractice(Page settings)
        {
            Press(Find<GameButton>(settings).Last(b => b.Text == AppResources.PracticeLabel));
        }

        // On the Pro page: the store now holds a yearly subscription, Restore finds it; then back.
        public void BecomePro()
        {
            var pro = (ChordGame.ViewModels.ProAccountViewModel)ShownAs<ChordGame.Pages.ProAccountPage>().BindingContext;
            Plugin.InAppBilling.InAppBillingImplementation.RecordPurchaseForTest("com.zendelix.chordiq.1yr2", Plugin.InAppBilling.Abstractions.ItemType.Subscription);
            Find<Button>(Shown).Single(b => b.Text == AppResources.restore_purchases).SendClicked();
            WaitFor(() => pro.IsPro);
            Shown.Navigation.PopAsync().Wait();
        }

        // The score that the page's staff renderer last handed to its staff view.
        public static Brireria.Music.Model.Score Drawn(Page page)
        {
            var renderer = (StaffViewRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(Find<StaffViewWrapper>(page).Single());
            return ((Brireria.Droid.StaffView)renderer.Control.GetChildAt(0)).Score;
        }

        // A tap on a view that holds a tap gesture recognizer.
        public static void TapView(View view)
        {
            view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
        }

        private void Launch()
        {
            ResetStatics();
            Android.App.Application.DataDirectory = DataDirectory;
            Android.App.Application.Context = new Android.App.Application();
            // As the host does: Android's Personal folder (JsonFileService's) is found by .NET at $HOME/Documents.
            Directory.CreateDirectory(Path.Combine(DataDirectory, "Documents"));
            Environment.SetEnvironmentVariable("HOME", DataDirectory);
            Activity = new MainActivity();
            Activity.PerformCreate(null);
            Activity.PerformStart();
            Activity.PerformResume();
        }

        private void Stop()
        {
            Activity.PerformPause();
            Activity.PerformStop();
            Activity.PerformDestroy();
        }

        // The store's purchases belong to the test's device: they go with it.
        public void Dispose()
        {
            Stop();
            Server.Stop();
            Plugin.InAppBilling.InAppBillingImplementation.ClearForTest();
            Android.Content.Context.SchemesWithNoApp.Clear();
        }

        // What a new process would start without: the app's static state, the IoC container, subscriptions, popups.
        private static void ResetStatics()
        {
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Reset();
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync().Wait();
            Clear(typeof(MessagingCenter), "_subscriptions");
            Clear(typeof(Zendelix.Services.Container), "_instances", Zendelix.Services.Container.Instance);
            Clear(typeof(Zendelix.Services.Container), "_factories", Zendelix.Services.Container.Instance);
            foreach (var type in new[] { typeof(ChordGame.App), typeof(ChordGame.Services.Preferences), typeof(ChordGame.JsonFileService) })
            {
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.IsInitOnly || field.IsLiteral)
                    {
                        (field.GetValue(null) as IDictionary)?.Clear();
                    }
                    else if (!field.FieldType.IsValueType || Nullable.GetUnderlyingType(field.FieldType) != null)
                    {
                        field.SetValue(null, null);
                    }
                }
            }
        }

        private static void Clear(Type type, string field, object instance = null)
        {
            var flags = BindingFlags.NonPublic | (instance == null ? BindingFlags.Static : BindingFlags.Instance);
            ((IDictionary)type.GetField(field, flags).GetValue(instance)).Clear();
        }
    }
}
