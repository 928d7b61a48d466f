/*
 * Drives the library, settings, instrument and language screens through AppHarness, and checks
 * after Restart that each change is kept. The helpers find controls by type under the shown page
 * and fire them as a user would. They tap list rows by the UserLibrariesListItemDto each is bound
 * to, type into the add row, press the page's last toolbar item, and send touches to renderers.
 * Many checks read the latest entry of Android.Widget.Toast.Shown. The local Start makes the
 * Documents folder the libraries are written to, both in the callback it passes to
 * AppHarness.Start and under the started app's data directory.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ChordGame;
using ChordGame.Controls;
using ChordGame.Droid.ViewRenderers;
using ChordGame.Models;
using ChordGame.Pages;
using ChordGame.ViewModels;
using Xamarin.Forms;
using Xunit;
using Zendelix.Services;
using static ChordIQ.Tests.AppHarness;

namespace ChordIQ.Tests
{
    public class LibrariesAndSettingsTests
    {
        // A chord library is added, filled through the select page, selected, and is there after a restart.
        [Fact]
        public void ChordLibraryIsAddedFilledSelectedAndKept()
        {
            using (var app = Start())
            {
                var libraries = OpenChordLibraries(app);
                AddLibrary(app, "Mine");
                // After adding, the toolbar press comes before the tap on the new row, which then
                // opens the library's items page.
                PressToolbar(app);
                TapRow(app, "Mine");
                var items = (BaseUserLibraryItemsViewModel)app.ShownAs<UserLibraryItemsPage>().BindingContext;
                AddItem(app);
                // Searching C and tapping the major chord, then A and the minor, adds two chords;
                // the items list is then expected to hold two group rows.
                TapRow(app.ShownAs<UserLibraryChordsSelectPage>(), "C", Chords.Major);
                TapRow(app.Shown, "A", Chords.Minor);
                PressToolbar(app);
                Assert.Equal(2, items.Items.Count(i => i.IsGroup));
                // Two more toolbar presses lead back to the library list, where tapping Mine is
                // expected to mark it selected.
                PressToolbar(app);
                PressToolbar(app);
                TapRow(app, "Mine");
                Assert.True(libraries.Items.First(i => i.Name == "Mine").IsSelected);

                app.Restart();
                var kept = App.ChordsUserLibraries;
                // After Restart the selection and both chords are read back from storage.
                Assert.Equal("Mine", kept.SelectedLibrary.Name);
                Assert.Equal(2, kept.SelectedLibrary.Chords.Count);
            }
        }

        // Each setting is stored, applied, and there after a restart; changing instrument clears the review statistics.
        [Fact]
        public void SettingsAreStoredAppliedAndKept()
        {
            using (var app = Start())
            {
                // A review item is stored first so that changing the instrument can be seen to
                // clear it.
                App.SetGameReviewItems(GameType.TwoChords, new List<GameReviewItem<string, string>> { new GameReviewItem<string, string> { CorrectAnswer = "C" } });
                OpenMenu(app, AppResources.SettingsLabel);
                var settings = app.ShownAs<SettingsPage>();
                Picker("Instrument").SelectedIndex = 1;
                Picker("Notation").SelectedIndex = 2;
                Picker("Transposition").SelectedIndex = 3;
                Picker("Note Selector Mode").SelectedIndex = 1;
                // Notation applies at once, before any restart.
                Assert.Equal(Notation.German, NoteService.Notation);
                Assert.Empty(App.GetGameReviewItems<string, string>(GameType.TwoChords));
                // With the note selector mode at index 1, the MultiPickerEntry on the page is
                // expected to be visible.
                Assert.True(Find<MultiPickerEntry>(settings).Single().IsVisible);

                app.Restart();
                Assert.Equal(Instrument.Guitar, App.CurrentInstrument);
                Assert.Equal(Notation.German, NoteService.Notation);
                Assert.Equal(-9, App.Transposition);
                Assert.Equal(NoteSelectorMode.NoteGrid, App.NoteSelectorMode);
                Assert.Empty(App.GetGameReviewItems<string, string>(GameType.TwoChords));
                OpenMenu(app, AppResources.SettingsLabel);
                // Every picker on the page, in page order, reads back the stored selections.
                Assert.Equal(new[] { 1, 0, 2, 1, 3 }, Find<Picker>(app.Shown).Select(p => p.SelectedIndex));
                // The tuning entry's single label names the instrument and its tuning.
                Assert.Equal("Guitar: Standard", Find<Label>(Find<MultiPickerEntry>(app.Shown).Single()).Single().Text);

                // A local function used above; it searches the first settings page, so it only
                // serves before the restart.
                Picker Picker(string title) => Find<Picker>(settings).First(p => p.Title == title);
            }
        }

        // The instrument chosen in the onboarding and then in the Menu is the one the chord games answer on.
        [Fact]
        public void ChosenInstrumentIsTheOneTheGamesAnswerOn()
        {
            using (var app = Start(onboarded: false))
            {
                var onboarding = app.ShownAs<OnBoardingView>();
                var vm = (ChordGame.iOS.ViewModels.OnBoardingViewModel)onboarding.BindingContext;
                // The instrument buttons sit in the custom view of the second introduction item.
                TapInstrument(vm.IntroductionItems[1].CustomView, "guitar_button");
                Press(Find<GameButton>(onboarding).Single(b => b.Text == AppResources.GetStartedLabel));
                Assert.Equal(Instrument.Guitar, App.CurrentInstrument);
                // After Get Started on guitar, the two chords game is expected to give a guitar
                // chord.
                Assert.NotNull(OpenTwoChords(app).CurrentGuitarChord);

                app.Restart();
                OpenMenu(app, AppResources.ChooseInstrumentLabel);
                TapInstrument(app.ShownAs<ChooseInstrumentPage>(), "piano_button");
                var game = OpenTwoChords(app);
                Assert.NotNull(game.CurrentPianoChord);
                // Once piano is chosen in the Menu, the same game gives a piano chord and no
                // guitar chord.
                Assert.Null(game.CurrentGuitarChord);
            }
        }

        // Each supported language switches the menu's and the settings' text, and stays after a restart.
        [Fact]
        public void LanguageSwitchesTheAppText()
        {
            using (var app = Start())
            {
                OpenMenu(app, AppResources.SettingsLabel);
                var languages = Find<Picker>(app.Shown).First(p => p.Title == "Language");
                var menu = Find<DrawerPage>(app.App.MainPage).Single();
                var seen = new Dictionary<string, string>();
                foreach (var language in new[] { "ru", "de", "es", "ja", "zh", "en" })
                {
                    // The picker lists en, de, es, ru, zh, ja; IndexOf maps each language to its
                    // index, e.g. ru gives 3.
                    languages.SelectedIndex = new[] { "en", "de", "es", "ru", "zh", "ja" }.ToList().IndexOf(language);
                    var settingsText = ((DrawerViewModel)menu.BindingContext).MenuItems[0].Text;
                    // The drawer's first menu item must read the settings label from the resources
                    // for that culture.
                    Assert.Equal(AppResources.ResourceManager.GetString("SettingsLabel", new CultureInfo(language)), settingsText);
                    seen[language] = settingsText;
                }
                // Six different texts show that each language really changed the menu.
                Assert.Equal(6, seen.Values.Distinct().Count());
                // Index 3 is ru, so after Restart the label read in code must be the Russian one
                // seen before.
                languages.SelectedIndex = 3;
                app.Restart();
                Assert.Equal(seen["ru"], AppResources.SettingsLabel);
            }
        }

        // Guitar tunings: the edit page's checks answer as written; the saved tuning is applied to the fingerings.
        [Fact]
        public void TuningIsCheckedSavedAndAppliedToGuitarFingerings()
        {
            using (var app = Start())
            {
                OpenMenu(app, AppResources.SettingsLabel);
                // Instrument index 1 is chosen before the tuning entry is tapped to open the
                // tunings list.
                Find<Picker>(app.Shown).First(p => p.Title == "Instrument").SelectedIndex = 1;
                TapView(Find<MultiPickerEntry>(app.Shown).Single());
                var tunings = (GuitarTuningsViewModel)app.ShownAs<UserLibrariesPage>().BindingContext;
                AddLibrary(app, "Drop D");
                PressToolbar(app);
                TapRow(app, "Drop D");
                var entries = Find<Entry>(app.ShownAs<GuitarTuningEditPage>()).ToList();
                var toasts = Android.Widget.Toast.Shown;
                // Each failing save is matched against the newest toast: an empty name, the name
                // of an existing tuning, then three notes where six are needed.
                entries[0].Text = "";
                PressToolbar(app);
                Assert.Equal("The name is too short", toasts.Last());
                entries[0].Text = "Bass: Standard";
                PressToolbar(app);
                Assert.Equal("This tuning already exists", toasts.Last());
                entries[0].Text = "Drop D";
                entries[1].Text = "D2 A2 D3";
                PressToolbar(app);
                Assert.Equal("Not enough notes", toasts.Last());
                entries[1].Text = "D2 A2 D3 G3 B3 E4";
                PressToolbar(app);
                // A valid save returns to the tunings list, still bound to the same view model.
                Assert.Same(tunings, app.Shown.BindingContext);
                PressToolbar(app);
                TapRow(app, "Drop D");
                // The six pitches the chords service is expected to hold for D2 A2 D3 G3 B3 E4
                // once Drop D is selected.
                var dropD = new[] { 26, 33, 38, 43, 47, 52 };
                Assert.Equal(dropD, Resolve<GuitarChordsService>().Tuning);

                // A guitar chord library on this tuning: its fingerings of D major are played on the dropped string.
                OpenChordLibraries(app);
                AddLibrary(app, "Drop D chords");
                PressToolbar(app);
                TapRow(app, "Drop D chords");
                var library = (GuitarChordsPageViewModel)app.ShownAs<GuitarChordsPage>().BindingContext;
                // The add button is the Button bound to the view model's AddCommand.
                Find<Button>(app.Shown).Single(b => b.Command == library.AddCommand).SendClicked();
                TapRow(app.ShownAs<UserLibraryChordsSelectPage>(), "D", Chords.Major);
                var fingerings = Find<GuitarChordFingeringWrapper>(app.ShownAs<GuitarChordsPage>()).ToList();
                Assert.NotEmpty(fingerings);
                foreach (var fingering in fingerings)
                {
                    Assert.Equal(dropD, fingering.Tuning);
                    // Notes holds a fret per string, negative when not played; a played string
                    // sounds at its tuning pitch plus the fret, e.g. string 0 at fret 2 gives 28.
                    var pitches = fingering.GuitarChordDescriptor.Notes.Select((fret, s) => fret < 0 ? -1 : dropD[s] + fret).Where(p => p >= 0).ToList();
                    // The lowest note has pitch class 2, and all notes are 2, 6 or 9 counted from
                    // C, the notes of D major.
                    Assert.Equal(2, pitches.Min() % 12);
                    Assert.All(pitches, p => Assert.Contains(p % 12, new[] { 2, 6, 9 }));
                }
                // At least one fingering plays the first, dropped string open.
                Assert.Contains(fingerings, f => f.GuitarChordDescriptor.Notes[0] == 0);
                TapFingering(fingerings[0]);
                // The second tap on the same fingering adds nothing and shows the duplicate toast.
                TapFingering(fingerings[0]);
                Assert.Equal("This item is already in the library", toasts.Last());

                // The project's renderer draws the diagram.
                var renderer = (GuitarChordFingeringWrapperRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(fingerings[0]);
                // The diagram is the first child of the renderer's native control.
                var diagram = (Zendelix.Renderers.GuitarChordFingeringRenderer)renderer.Control.GetChildAt(0);
                // The chord key ends with an underscore and the fingers joined by hyphens, e.g.
                // fingers 0, 1, 2 give _0-1-2.
                Assert.EndsWith("_" + string.Join("-", fingerings[0].GuitarChordDescriptor.Fingers), diagram.Element.GetChordKey());
                // Any pixel with alpha above 0 shows the diagram drew something.
                Assert.Contains(Drawn(diagram).Pixels, p => p.Alpha > 0);
                // A fingering up the neck, from fret 12, is drawn as well.
                var high = Resolve<GuitarChordsService>().GetAllChordFingerings(Chords.Minor.ToFormula(Semitone.D)).First(f => f.Notes.Where(fret => fret > 0).Min() >= 12);
                diagram.Element.SetChord(high, Chords.Minor.ToEventChord(Semitone.D));
                Assert.Contains(Drawn(diagram).Pixels, p => p.Alpha > 0);
                app.App.MainPage.Navigation.PopAsync().Wait();
                app.App.MainPage.Navigation.PopAsync().Wait();
                // After two pops the library holds one item, since the second tap added none.
                Assert.Single(library.Items);
                app.App.MainPage.Navigation.PopAsync().Wait();

                app.Restart();
                Assert.Equal(dropD, App.GuitarTuningLibrary.SelectedLibrary.TuningNotes);
                Assert.Single(App.ChordsUserLibraries.Libraries.First(l => l.Name == "Drop D chords").GuitarChords);
                // Sets the resolved chords service back to the standard tuning at the end of the
                // test.
                Resolve<GuitarChordsService>().Tuning = GuitarTuningLibraryDto.StandardGuitarTuning.ToArray();
            }
        }

        // Library checks: a library too small can't be selected, an item already in it isn't added twice, scales likewise.
        [Fact]
        public void LibraryChecksAnswerAsWrittenAndEditsAreKept()
        {
            using (var app = Start())
            {
                var toasts = Android.Widget.Toast.Shown;
                var libraries = OpenChordLibraries(app);
                AddLibrary(app, "Small");
                // Adding the same name twice leaves a single library of that name.
                AddLibrary(app, "Small");
                Assert.Single(libraries.Items, i => i.Name == "Small");
                TapRow(app, "Small");
                // A new, empty library can't be selected, and a toast says so.
                Assert.Equal("The library is too small", toasts.Last());
                PressToolbar(app);
                TapRow(app, "Default");
                var items = (ChordsUserLibraryItemsViewModel)app.ShownAs<UserLibraryItemsPage>().BindingContext;
                TapView(Row(app, i => i.IsGroup));
                // After tapping the group row, the Default items list is expected to hold 5 rows.
                Assert.Equal(5, items.Items.Count);
                AddItem(app);
                TapRow(app.Shown, "C", Chords.Major);
                // C major is already in Default, so adding it again gives a toast containing
                // "already".
                Assert.Contains("already", toasts.Last());
                PressToolbar(app);
                // Presses the image button in the first chord row; after Restart, Default is
                // expected to hold 2 chords.
                Find<ImageButton>(Row(app, i => !i.IsGroup && !i.IsAddCell)).Single().SendClicked();
                PressToolbar(app);
                TapRow(app, "Small");
                // Small still holds nothing but its add cell.
                Assert.True(((ChordsUserLibraryItemsViewModel)app.Shown.BindingContext).Items.Single().IsAddCell);
                app.App.MainPage.Navigation.PopAsync().Wait();
                // Presses the image button on Small's row; after Restart only Default remains.
                Find<ImageButton>(Row(app, i => i.Name == "Small")).Single().SendClicked();

                // Scales: a new library gets one scale (twice tapped: added once) and is too small to select.
                app.PressGame("scales", "custom_scale_game");
                TapView(Find<MultiPickerEntry>(app.Shown).Single());
                AddLibrary(app, "Modes");
                PressToolbar(app);
                TapRow(app, "Modes");
                AddItem(app);
                var select = app.ShownAs<UserLibraryScaleSelectPage>();
                Find<Entry>(select).Single().Text = "Dorian";
                // Tapping the third row of the Dorian search twice adds that scale once, with the
                // second tap giving the duplicate toast.
                Find<ListView>(select).Single().NotifyRowTapped(2);
                Find<ListView>(select).Single().NotifyRowTapped(2);
                Assert.Contains("already", toasts.Last());
                PressToolbar(app);
                PressToolbar(app);
                PressToolbar(app);
                TapRow(app, "Modes");
                // A library of one scale is too small to select.
                Assert.Equal("The library is too small", toasts.Last());

                app.Restart();
                Assert.Equal(new[] { "Default" }, App.ChordsUserLibraries.Libraries.Select(l => l.Name));
                Assert.Equal(2, App.ChordsUserLibraries.Libraries[0].Chords.Count);
                // The last scale library keeps its one scale, named with its root as D Dorian.
                Assert.Equal("D Dorian", ((ScaleDtoEx)App.ScaleUserLibraries.Libraries.Last().Scales.Single()).Name);
            }
        }

        // The harness sets HOME but leaves out $HOME/Documents, where .NET finds Android's Personal folder (the host
        // makes it): without it JsonFileService's libraries would land in the working folder, shared by all tests.
        private static AppHarness Start(bool onboarded = true)
        {
            // The Documents folder is made twice: once by the callback passed to Start under
            // Application.DataDirectory, then under the started app's DataDirectory.
            var app = AppHarness.Start(onboarded, () => Directory.CreateDirectory(Path.Combine(Android.App.Application.DataDirectory, "files", "Documents")));
            Directory.CreateDirectory(Path.Combine(app.DataDirectory, "files", "Documents"));
            return app;
        }

        private static ChordsUserLibrariesViewModel OpenChordLibraries(AppHarness app)
        {
            app.PressGame("chords", "custom_chord_game");
            TapView(Find<MultiPickerEntry>(app.Shown).Single());
            return (ChordsUserLibrariesViewModel)app.ShownAs<UserLibrariesPage>().BindingContext;
        }

        private static TwoChordsGameViewModel OpenTwoChords(AppHarness app)
        {
            app.PressGame("chords", "twoChordsGameButton");
            return (TwoChordsGameViewModel)app.Shown.BindingContext;
        }

        private static void OpenMenu(AppHarness app, string text)
        {
            var tabs = Find<BottomTabsPage>(app.App.MainPage).First();
            var drawer = tabs.Children.OfType<DrawerPage>().First();
            tabs.CurrentPage = drawer;
            var list = Find<ListView>(drawer).First();
            // Switches the bottom tabs to the drawer and taps the menu row whose item text
            // matches; FindIndex gives -1 when none matches.
            list.NotifyRowTapped(list.TemplatedItems.ToList().FindIndex(c => ((ChordGame.MenuItem)c.BindingContext).Text == text));
        }

        private static void TapInstrument(Element root, string automationId)
        {
            TapView(Find<InstrumentButton>(root).First(b => b.AutomationId == automationId));
        }


        private static ChordService Chords => Resolve<ChordService>();

        // Searches the chord select page and taps the chord (not its group) of that kind.
        private static void TapRow(Page page, string search, ChordDescriptor kind)
        {
            Find<Entry>(page).Single().Text = search;
            var list = Find<ListView>(page).Single();
            list.NotifyRowTapped(list.TemplatedItems.ToList().FindIndex(c =>
            {
                var chord = ((WrappedSelection<ChordDtoEx>)c.BindingContext).Item;
                // A group row's item has no RootSemitone, so the null check skips it and only the
                // chord of that descriptor is tapped.
                return chord.RootSemitone != null && chord.DescriptorId == kind.Id;
            }));
        }

        // The row of the library (or library items) list shown that holds the item.
        private static View Row(AppHarness app, System.Func<UserLibrariesListItemDto, bool> holds)
        {
            var cells = Find<ListView>(app.Shown).Single().TemplatedItems;
            // Each cell is a ViewCell bound to a UserLibrariesListItemDto; First throws when no
            // row holds the item.
            return ((ViewCell)cells.First(c => holds((UserLibrariesListItemDto)c.BindingContext))).View;
        }

        private static void TapRow(AppHarness app, string name)
        {
            TapView(Row(app, i => i.Name == name && !i.IsAddCell));
        }

        // Types the name into the list's add row and presses its add button.
        private static void AddLibrary(AppHarness app, string name)
        {
            var row = Row(app, i => i.IsAddCell);
            Find<Entry>(row).Single().Text = name;
            Find<ImageButton>(row).Single().SendClicked();
        }

        // The "+" row of a library's items.
        private static void AddItem(AppHarness app)
        {
            Find<Button>(Row(app, i => i.IsAddCell)).Single().SendClicked();
        }

        // Edit, Done or OK: the page's toolbar button.
        private static void PressToolbar(AppHarness app)
        {
            app.Shown.ToolbarItems.Last().Activate();
        }

        // A finger's down and up on the chord diagram, a second after the last.
        private static long _time;

        private static void TapFingering(GuitarChordFingeringWrapper fingering)
        {
            var renderer = (Android.Views.View)Xamarin.Forms.Platform.Android.Platform.GetRenderer(fingering);
            // Laid out at 200 by 250, the size Drawn draws into, so the touch at 100, 120 lands
            // inside the diagram.
            renderer.Layout(0, 0, 200, 250);
            _time += 1000;
            renderer.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(_time, _time, Android.Views.MotionEventActions.Down, 100, 120, 0));
            renderer.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(_time, _time + 50, Android.Views.MotionEventActions.Up, 100, 120, 0));
        }

        private static SkiaSharp.SKBitmap Drawn(Android.Views.View view)
        {
            // The view is drawn into a 200 by 250 ARGB bitmap and encoded as PNG at quality 100.
            // SkiaSharp then decodes it so its pixels can be read.
            var bitmap = Android.Graphics.Bitmap.CreateBitmap(200, 250, Android.Graphics.Bitmap.Config.Argb8888);
            view.Draw(new Android.Graphics.Canvas(bitmap));
            var png = new MemoryStream();
            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, png);
            // Rewinds the stream so Decode reads the PNG from its start.
            png.Position = 0;
            return SkiaSharp.SKBitmap.Decode(png);
        }

        private static T Resolve<T>()
        {
            return Container.Instance.Resolve<T>();
        }

    }
}
