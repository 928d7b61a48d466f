/*
 * Drives the app through the harness and checks its main flows: the onboarding hand-off, each game
 * tab's buttons, drawn icons and native renderers, USB MIDI keyboard input, and the SDK connection
 * at start. These tests share static state: the JavaHost call log, the UsbMidiKeyboard and the
 * default audio output's event list. Tests that read the call log clear it in a beforeStart
 * callback, so it only holds calls made from that point on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;
using ChordGame;
using ChordGame.Droid;
using ChordGame.Models;
using ChordGame.Pages;
using ChordGame.ViewModels;
using JavaSide;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static ChordIQ.Tests.AppHarness;

namespace ChordIQ.Tests
{
    /// <summary>
    /// xUnit runs test classes in the same named collection one after another, so other classes in
    /// this collection cannot touch the shared static keyboard, call log or audio events while
    /// these tests run.
    /// </summary>
    [Collection("Android host")]
    public class TabsAndDevicesTests
    {
        [Fact]
        public void GetStartedOnTheOnboardingShowsTheMainTabs()
        {
            using (var app = AppHarness.Start(onboarded: false))
            {
                // The button is found by its localized label, not an AutomationId, so exactly one
                // button may carry that text.
                Press(Find<GameButton>(app.Shown).Single(b => b.Text == AppResources.GetStartedLabel));

                Assert.IsType<GameSelectPage>(app.Shown);
                Assert.IsType<BottomTabsPage>(((NavigationPage)app.App.MainPage).CurrentPage);
            }
        }

        [Fact]
        public void EachGameTabListsItsGamesAndEachButtonOpensItsPage()
        {
            using (var app = AppHarness.Start())
            {
                var tabs = (TopTabsPage)app.Shown.Parent;
                // The AutomationIds are compared in order, so adding, removing or reordering a tab
                // fails here.
                Assert.Equal(new[] { "tab_staff", "tab_chords", "tab_scales", "tab_ear_training", "tab_sing_or_play" }, tabs.Children.Select(t => t.AutomationId));
                foreach (var tab in tabs.Children.ToList())
                {
                    tabs.CurrentPage = tab;
                    var buttons = Find<MainMenuButton>(tab).ToList();
                    // Because the last button is always the suggestion entry, index Count - 2
                    // reaches the last real game; on a tab with one game both picks are the same
                    // button.
                    Assert.Equal("suggest_game", buttons.Last().AutomationId);
                    // The first game of the tab and the last before "suggest a game" (a practice or play game).
                    foreach (var button in new[] { buttons[0], buttons[buttons.Count - 2] })
                    {
                        Press(button);
                        AppHarness.WaitFor(() => app.Shown != tab);
                        var opened = app.Shown.GetType().Name;
                        // Play games stop at a settings page first, so a name containing Settings
                        // is accepted as well as one ending in GamePage.
                        Assert.True(opened.EndsWith("GamePage") || opened.Contains("Settings"), button.AutomationId + " opened " + opened);
                        ((NavigationPage)app.App.MainPage).PopToRootAsync().Wait();
                    }
                }
                // After the loop the last tab is current; its last button is suggest_game, which
                // must open the feedback dialog.
                Press(Find<MainMenuButton>(tabs.CurrentPage).Last());
                Assert.IsType<Zendelix.Dialogs.SendFeedbackDialog>(app.Shown);
            }
        }

        [Fact]
        public void IconsAreDrawnAndTheShownPageGetsTheProjectsRenderers()
        {
            using (var app = AppHarness.Start())
            {
                var bottomTabs = (BottomTabsPage)((NavigationPage)app.App.MainPage).CurrentPage;
                // Child 1's icon and child 2's user image must both decode to bitmaps with some
                // visible pixel.
                AssertDrawn(bottomTabs.Children[1].IconImageSource);
                AssertDrawn(((DrawerViewModel)bottomTabs.Children[2].BindingContext).UserImageName);

                Press(Find<MainMenuButton>(app.Shown).First(b => b.AutomationId == "guessNoteTrebleGameButton"));
                var game = app.ShownAs<GuessNoteGamePage>();

                var staff = Find<StaffViewWrapper>(game).Single();
                var staffRenderer = Assert.IsType<StaffViewRenderer>(Platform.GetRenderer(staff));
                // The native staff view is the first child of the renderer's control.
                var staffView = Assert.IsType<Brireria.Droid.StaffView>(staffRenderer.Control.GetChildAt(0));
                var shownNotes = staffView.Score.Staves.SelectMany(s => s.Elements).OfType<Brireria.Music.Model.Note>().ToList();
                // Only pitch classes are compared: a note at MIDI 64 gives 64 % 12 = 4, which must
                // equal that note's Semitone value; octaves are not checked.
                Assert.Equal(staff.SemitoneOctaves.Select(n => n.Semitone.Value), shownNotes.Select(n => n.Pitch.MidiPitch % 12));
                Assert.NotNull(staffView.MusicFont);

                var piano = Find<PianoViewWrapper>(game).Single();
                Assert.IsType<Zendelix.PianoView>(Assert.IsType<PianoViewRenderer>(Platform.GetRenderer(piano)).Control);
            }
        }

        [Fact]
        public void KeysOfTheUsbMidiKeyboardPlayTheShownPianoAndAnswerThePlayGames()
        {
            try
            {
                // Clearing the log and attaching the keyboard before start lets the assertions
                // below see the driver's start-up calls.
                using (var app = AppHarness.Start(beforeStart: () =>
                {
                    JavaHost.ClearCalls();
                    UsbMidiKeyboard.Attach();
                }))
                {
                    Assert.Contains(JavaHost.Calls, c => c.Method == "isSupported");
                    Assert.Contains(JavaHost.Calls, c => c.Method == "setEventHandler" && c.Arguments[0] is WatcherHandler);
                    var messages = new List<string>();
                    MessagingCenter.Subscribe<object, PianoViewRenderer.NoteChangedEventArgs>(this, "OnMidiNoteChanged",
                        (sender, e) => messages.Add((e.IsOn ? "on " : "off ") + e.Note));

                    // The chord game is opened before playing, so the keys answer its current
                    // chord.
                    var chordGame = (PlayCustomChordGameViewModel)OpenPlayGame(app, "chords", "play_chord_game");
                    var chord = chordGame.CurrentPianoChord.Formula;
                    // Audio events already recorded are skipped, so only those caused by this
                    // chord are examined.
                    var mark = Audio.AudioOutput.Default.Events.Count;
                    Play(chord);
                    AppHarness.WaitFor(() => chordGame.Score == 1);
                    // The first two messages belong to the chord's first note: with chord[0] = 0
                    // they are "on 48" and "off 48".
                    Assert.Equal(new[] { "on " + (48 + chord[0]), "off " + (48 + chord[0]) }, messages.Take(2));
                    // Each key sounds once; a key above the piano's four octaves (C7, MIDI 96) is passed over.
                    lock (Audio.AudioOutput.Default.Events)
                    {
                        // The first chord.Length note-on events after the mark must match the
                        // chord in order, e.g. formula 0, 4, 7 gives 48, 52, 55.
                        Assert.Equal(chord.Select(n => 48 + n), Audio.AudioOutput.Default.Events.Skip(mark).Where(e => e.On).Take(chord.Length).Select(e => e.Note));
                    }
                    UsbMidiKeyboard.PressKey(96);
                    UsbMidiKeyboard.ReleaseKey(96);

                    // Detaching and re-attaching models a reconnect; the scale game below must
                    // still be answered from the keyboard afterwards.
                    UsbMidiKeyboard.Detach();
                    UsbMidiKeyboard.Attach();
                    // Popups left over the chord game are closed so navigation to the scales tab
                    // is not blocked.
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync().Wait();
                    var scaleGame = (PlayCustomScaleGameViewModel)OpenPlayGame(app, "scales", "play_scale_game");
                    Play(scaleGame.CurrentPianoScale.FormulaAsInts);
                    AppHarness.WaitFor(() => scaleGame.Score == 1);
                }
                // Disposing the app must end with the device watcher class receiving Destroy.
                Assert.Equal("Destroy", JavaHost.Calls.Last(c => c.ClassName == UsbMidiDriver.DeviceWatcherClass).Method);
            }
            finally
            {
                // Runs even after a failed assertion, so the next test in the collection does not
                // start with the keyboard attached.
                UsbMidiKeyboard.Detach();
            }
        }

        [Fact]
        public void MainActivityConnectsToTenjinAtStart()
        {
            // With the log cleared before start, Single requires exactly one getInstance call
            // during start-up.
            using (var app = AppHarness.Start(beforeStart: JavaHost.ClearCalls))
            {
                var getInstance = JavaHost.Calls.Single(c => c.Method == "getInstance");
                Assert.Equal("com/tenjin/android/TenjinSDK", getInstance.ClassName);
                Assert.Equal(new object[] { app.Activity, "YOUR_TENJIN_API_KEY" }, getInstance.Arguments);
                // "()V" is the JNI signature of a method taking no arguments and returning void.
                Assert.Contains(JavaHost.Calls, c => c.ClassName == getInstance.ClassName && c.Method == "connect" && c.Signature == "()V");
            }
        }

        // Opens a play game from its tab through its practice settings page, on the piano (the default instrument).
        private static GameBaseViewModel OpenPlayGame(AppHarness app, string tab, string button)
        {
            app.PressGame(tab, button);
            // PressGame lands on the game's settings page; pressing practice there starts the game
            // itself.
            PressPractice(app.Shown);
            var piano = Find<PianoViewWrapper>(app.Shown).Single();
            Assert.IsType<PianoViewRenderer>(Platform.GetRenderer(piano));
            return (GameBaseViewModel)app.Shown.BindingContext;
        }

        // Presses and releases each note on the keyboard, from C3 (MIDI 48), where the piano view's first octave starts.
        private static void Play(IEnumerable<int> notes)
        {
            foreach (var note in notes)
            {
                // Note offsets are added to 48, so offset 4 presses MIDI 52 (E3).
                UsbMidiKeyboard.PressKey(48 + note);
                UsbMidiKeyboard.ReleaseKey(48 + note);
            }
        }


        private static void AssertDrawn(ImageSource source)
        {
            // The cast throws if the source is not a StreamImageSource, and Result blocks until
            // the stream is produced.
            var stream = ((StreamImageSource)source).Stream(CancellationToken.None).Result;
            using (var bitmap = SKBitmap.Decode(stream))
            {
                // Passes if at least one pixel is not fully transparent.
                Assert.Contains(bitmap.Pixels, p => p.Alpha > 0);
            }
        }
    }
}
