using System.Collections.Generic;
using System.Linq;
using ChordGame;
using ChordGame.Pages;
using ChordGame.ViewModels;
using Xamarin.Forms;
using Xunit;
using static ChordIQ.Tests.AppHarness;
using Zendelix.Services;

namespace ChordIQ.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SignUpLogInAndLogOutFromTheMenu()
        {
            using (var app = AppHarness.Start())
            {
                var drawer = OpenMenu(app);
                Tap(drawer, AppResources.LoginLabel);
                var login = app.ShownAs<LoginPage>();

                // Google's sign-in stand-in answers cancelled: the page stays, nobody is signed in.
                One<Button>(login, b => b.Text == Text("join_with_google")).SendClicked();
                // The sign-in runs asynchronously, so the checks below must wait until the page's
                // busy indicator stops.
                AppHarness.WaitFor(() => !IsBusy(login));
                Assert.Single(Android.Gms.Auth.Api.GoogleSignInApiStandIn.SignInIntents);
                Assert.Same(login, app.Shown);
                Assert.False(App.SocialLoggedStatus);

                One<Button>(login, b => b.Text == Text("register_now")).SendClicked();
                var register = app.ShownAs<RegistrationPage>();
                var entries = Find<Entry>(register).ToList();
                var join = One<Button>(register, b => b.Text == Text("join"));
                // Answer fills the entries in the order Find returns them, here email, name and
                // password, and gives back the newest alert. Each rule is broken once in turn
                // before a valid sign-up gets the activation message.
                Assert.Equal(Text("bad_email"), Answer(join, entries, "anna@nowhere", "anna", "secret1"));
                Assert.Equal(Text("bad_username"), Answer(join, entries, "anna@mail.example", "a b", "secret1"));
                Assert.Equal(Text("bad_password"), Answer(join, entries, "anna@mail.example", "anna", "123"));
                Assert.Equal(Text("account_activation_sent"), Answer(join, entries, "anna@mail.example", "anna", "secret1"));
                // A taken name: the server refuses, the page says nothing more.
                Assert.Null(Answer(join, entries, "other@mail.example", "anna", "secret2"));

                // Back closes the registration page, so the login page is on top again.
                app.Activity.OnBackPressed();
                Assert.Same(login, app.Shown);
                var fields = Find<Entry>(login).ToList();
                var signIn = One<Button>(login, b => b.Text == Text("sign_in"));
                // An empty name is rejected on the page itself with the name alert. The wrong
                // password's result is not read; the test only checks that the page stays and
                // nobody is signed in.
                Assert.Equal(Text("bad_username"), Answer(signIn, fields, "", "secret1"));
                Answer(signIn, fields, "anna", "wrong-password");
                AppHarness.WaitFor(() => !IsBusy(login));
                Assert.Same(login, app.Shown);
                Assert.False(App.SocialLoggedStatus);

                Answer(signIn, fields, "anna", "secret1");
                // A successful sign-in leaves the login page asynchronously, so the test waits for
                // both the status and the page change.
                AppHarness.WaitFor(() => App.SocialLoggedStatus && !(app.Shown is LoginPage));
                Assert.Equal("anna", ((DrawerViewModel)drawer.BindingContext).UserName);
                Tap(drawer, AppResources.LogoutLabel);
                Assert.False(App.SocialLoggedStatus);
                Assert.Contains(((DrawerViewModel)drawer.BindingContext).MenuItems, m => m.Text == AppResources.LoginLabel);
            }
        }

        [Fact]
        public void ProPageBuysNothingUntilAPurchaseExists()
        {
            using (var app = AppHarness.Start())
            {
                Tap(OpenMenu(app), AppResources.pro_account);
                var pro = (ProAccountViewModel)app.ShownAs<ProAccountPage>().BindingContext;
                AppHarness.WaitFor(() => pro.Products.Count == 2);
                var yearly = pro.Products.Single(p => p.Id == "com.zendelix.chordiq.1yr2");

                var products = Find<ListView>(app.Shown).Single();
                // Tapping the yearly row with no purchase in the store makes the purchase fail.
                // The failure shows as a toast, and the request is still recorded.
                products.NotifyRowTapped(pro.Products.IndexOf(yearly));
                AppHarness.WaitFor(() => Android.Widget.Toast.Shown.Contains(Text("unable_to_process_purchase")));
                Assert.Equal(new[] { yearly.Id }, Plugin.InAppBilling.InAppBillingImplementation.PurchaseRequests);
                Assert.False(pro.IsPro);
                app.Shown.Navigation.PopAsync().Wait();

                // The first practiceGameButton on the staff tab is the intervals game. Without
                // Pro, its practice button opens the Pro page instead of the game.
                app.PressGame("staff", "practiceGameButton");
                var practice = app.ShownAs<IntervalsSettingsPage>();
                PressPractice(practice);
                pro = (ProAccountViewModel)app.ShownAs<ProAccountPage>().BindingContext;

                // Restore finds the purchase the store now holds.
                Plugin.InAppBilling.InAppBillingImplementation.RecordPurchaseForTest(yearly.Id, Plugin.InAppBilling.Abstractions.ItemType.Subscription);
                One<Button>(app.Shown, b => b.Text == AppResources.restore_purchases).SendClicked();
                AppHarness.WaitFor(() => pro.IsPro);
                app.Shown.Navigation.PopAsync().Wait();
                // After the restore the account is Pro, so the same practice button now opens the
                // game page.
                PressPractice(practice);
                Assert.IsType<IntervalsGamePage>(app.Shown);
            }
        }

        [Fact]
        public void CoursesTabListsTheShippedCoursesAndOpensOne()
        {
            using (var app = AppHarness.Start())
            {
                var tabs = (BottomTabsPage)((NavigationPage)app.App.MainPage).CurrentPage;
                // Children[1] is the Courses tab. Its list must match the remote config's courses
                // by name and in the same order.
                tabs.CurrentPage = tabs.Children[1];
                var courses = (CoursesPageViewModel)app.ShownAs<CoursesPage>().BindingContext;
                AppHarness.WaitFor(() => courses.Courses != null && courses.Courses.Count > 0);
                var shipped = Zendelix.Engine.RemoteConfig.Instance.GetCourses();
                Assert.Equal(shipped.Select(c => c.Name), courses.Courses.Select(c => c.Name));

                // The button of the second course item opens that course's URL through
                // Device.OpenUri.
                One<Button>(Find<CollectionView>(app.Shown).Single().ItemViews[1], b => true).SendClicked();
                Assert.Equal(new System.Uri(shipped[1].Url), Device.OpenedUris.Last());
            }
        }

        [Fact]
        public void OtherProductsOpenTheMakersAppsInTheStore()
        {
            using (var app = AppHarness.Start())
            {
                Tap(OpenMenu(app), AppResources.our_apps);
                var page = app.ShownAs<OtherProductsPage>();
                var items = Find<CollectionView>(page).Single().ItemViews;
                Assert.Equal(2, items.Count);
                // The count is taken first so that only the intents sent by this click are
                // checked.
                var before = Android.Content.Context.SentIntents.Count;
                One<Button>(items[1], b => true).SendClicked();
                var intent = Android.Content.Context.SentIntents.Skip(before).Single();
                Assert.StartsWith("market://details?id=com.zendelix.android", intent.Data.ToString());

                // A device without the store app opens the store's web page instead.
                Android.Content.Context.SchemesWithNoApp.Add("market");
                // With market in SchemesWithNoApp, the stub's StartActivity throws
                // ActivityNotFoundException for the market URI, and the app then sends the https
                // store link instead.
                One<Button>(items[1], b => true).SendClicked();
                Assert.StartsWith("https://play.google.com/store/apps/details?id=com.zendelix.android", Android.Content.Context.SentIntents.Last().Data.ToString());
            }
        }

        [Fact]
        public void MenuSharesRatesAndSendsFeedback()
        {
            using (var app = AppHarness.Start())
            {
                var drawer = OpenMenu(app);
                var before = Android.Content.Context.SentIntents.Count;
                Tap(drawer, AppResources.share);
                var chooser = Android.Content.Context.SentIntents.Skip(before).Single();
                // Sharing sends a chooser intent, and the real share intent sits inside it under
                // ExtraIntent.
                var shared = (Android.Content.Intent)chooser.GetParcelableExtra(Android.Content.Intent.ExtraIntent);
                Assert.Contains("ChordIQ", shared.GetStringExtra(Android.Content.Intent.ExtraText));

                // The score screen's image share: a screenshot in the cache, served by the content provider.
                before = Android.Content.Context.SentIntents.Count;
                App.Locator.LinkAndShareProvider.ShareTopScreen(app.Activity, 120, 1, "Chords", "piano");
                var image = (Android.Content.Intent)Android.Content.Context.SentIntents.Skip(before).Single().GetParcelableExtra(Android.Content.Intent.ExtraIntent);
                var provider = new Zendelix.ContentProvider();
                provider.OnCreate();
                // The stream URI of the inner intent is resolved through a new content provider,
                // which must report PNG and open the file.
                var uri = (Android.Net.Uri)image.GetParcelableExtra(Android.Content.Intent.ExtraStream);
                Assert.Equal("image/png", provider.GetType(uri));
                Assert.NotNull(provider.OpenFile(uri, "r"));

                Tap(drawer, AppResources.rate);
                // Rate opens the market URI built from the workspace's app id.
                Assert.Equal(new System.Uri("market://details?id=" + Container.Instance.Resolve<Workspace>().AppNameId), Device.OpenedUris.Last());

                drawer = OpenMenu(app);
                Tap(drawer, AppResources.send_feedback);
                var dialog = app.ShownAs<Zendelix.Dialogs.SendFeedbackDialog>();
                One<Editor>(dialog, e => true).Text = "More chords, please";
                One<Button>(dialog, b => b.Text == Text("send_feedback")).SendClicked();
                AppHarness.WaitFor(() => app.Server.Feedback.Count == 1);
                Assert.Contains("More chords, please", app.Server.Feedback[0]);
                AppHarness.WaitFor(() => !(app.Shown is Zendelix.Dialogs.SendFeedbackDialog));

                // The rater a results page shows once the app has been started five times (the count AppRater keeps): like it, rate it.
                Container.Instance.Resolve<ISettingsManager>().SetObject("apprater_launches", 5);
                var menu = OpenMenu(app);
                Zendelix.Dialogs.AppRaterDialog.ShowRater(menu, menu.Navigation);
                var rater = app.ShownAs<Zendelix.Dialogs.AppRaterDialog>();
                // The "yes!" answer leads to the rate question. Pressing rate opens exactly one
                // URI and closes the rater, which leaves the drawer showing.
                One<Button>(rater, b => b.Text == Text("yes") + "!").SendClicked();
                var opened = Device.OpenedUris.Count;
                One<Button>(rater, b => b.Text == Text("rate")).SendClicked();
                Assert.Equal(opened + 1, Device.OpenedUris.Count);
                Assert.IsType<DrawerPage>(app.Shown);
            }
        }

        // Fills the entries, taps the button and gives the alert it raised, if any.
        private static string Answer(Button button, List<Entry> entries, params string[] texts)
        {
            // Texts go into the entries by index, so there must be no more texts than entries;
            // entries beyond the texts keep their old values.
            for (var i = 0; i < texts.Length; i++)
            {
                entries[i].Text = texts[i];
            }
            // Counting the alerts before the click limits the result to alerts raised by this
            // click. If there are none, null is returned.
            var before = Page.DisplayedAlerts.Count;
            button.SendClicked();
            // The nearest page above the button is the one whose busy indicator is watched.
            var page = Ancestors(button).OfType<Page>().First();
            AppHarness.WaitFor(() => !IsBusy(page));
            return Page.DisplayedAlerts.Skip(before).Select(a => a.Message).LastOrDefault();
        }

        private static bool IsBusy(Page page)
        {
            // A page counts as busy while any ActivityIndicator under it is running.
            return Find<ActivityIndicator>(page, a => a.IsRunning).Any();
        }

        private static string Text(string key)
        {
            // The text is resolved through the app's own localization service, so the checks
            // compare against the strings the UI actually shows.
            return Container.Instance.Resolve<ILocalization>().GetString(key);
        }

        private static DrawerPage OpenMenu(AppHarness app)
        {
            var tabs = (BottomTabsPage)((NavigationPage)app.App.MainPage).CurrentPage;
            // Children[2] is the menu tab, and ShownAs fails the test if a DrawerPage is not what
            // shows.
            tabs.CurrentPage = tabs.Children[2];
            return app.ShownAs<DrawerPage>();
        }

        private static void Tap(DrawerPage drawer, string text)
        {
            var list = Find<ListView>(drawer).Single();
            // The row is found by the text of its bound MenuItem. If it is missing, the assertion
            // fails with that text as its message.
            var index = list.TemplatedItems.ToList().FindIndex(c => ((ChordGame.MenuItem)c.BindingContext).Text == text);
            Assert.True(index >= 0, text);
            list.NotifyRowTapped(index);
        }

        private static IEnumerable<Element> Ancestors(Element element)
        {
            for (var e = element.Parent; e != null; e = e.Parent)
            {
                yield return e;
            }
        }

        /// <summary>
        /// This is a depth-first, pre-order walk with an optional filter. It follows
        /// LogicalChildren only, unlike AppHarness.Find, which has a separate branch for navigation
        /// stacks.
        /// </summary>
        private static IEnumerable<T> Find<T>(Element root, System.Func<T, bool> match = null) where T : Element
        {
            var stack = new Stack<Element>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                var element = stack.Pop();
                if (element is T found && (match == null || match(found)))
                {
                    yield return found;
                }
                // Children are pushed in reverse, so they pop and are yielded in their original
                // order.
                foreach (var child in element.LogicalChildren.Reverse())
                {
                    stack.Push(child);
                }
            }
        }

        private static T One<T>(Element root, System.Func<T, bool> match) where T : Element
        {
            // First throws InvalidOperationException when nothing matches, which fails the test at
            // that point.
            return Find<T>(root, match).First();
        }
    }
}
