/*
 * Plays the named chord on the guitar neck of the play chord game and expects it scored. The test
 * picks the guitar in the Menu drawer, then gives the app a selected guitar library holding C
 * major. It opens the play game from the chords tab and lays out the InstrumentEditorRenderer at a
 * fixed size. It then taps each open or fretted string of a fingering of the named chord and
 * presses the ✓ button. TapFret turns a string and fret into a touch point from the renderer's
 * size and the editor's frets shown.
 */
using System.Collections.Generic;
using System.Linq;
using MotionEvent = Android.Views.MotionEvent;
using MotionEventActions = Android.Views.MotionEventActions;
using ChordGame;
using ChordGame.Droid;
using ChordGame.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Zendelix.Services;
using static ChordIQ.Tests.AppHarness;

namespace ChordIQ.Tests
{
    public class GuitarAnswerTests
    {
        // With the guitar chosen in the Menu, the named chord's frets tapped on the neck, then Done, score.
        [Fact]
        public void ChordPlayedOnTheGuitarNeckIsScored()
        {
            using (var app = AppHarness.Start())
            {
                var tabs = Find<BottomTabsPage>(app.App.MainPage).First();
                tabs.CurrentPage = tabs.Children.OfType<DrawerPage>().First();
                var list = Find<ListView>(tabs.CurrentPage).First();
                // Taps the Menu row whose item text is the choose-instrument label.
                list.NotifyRowTapped(list.TemplatedItems.ToList().FindIndex(c => ((ChordGame.MenuItem)c.BindingContext).Text == AppResources.ChooseInstrumentLabel));
                TapView(Find<InstrumentButton>(app.ShownAs<ChooseInstrumentPage>()).First(b => b.AutomationId == "guitar_button"));
                Assert.Equal(Instrument.Guitar, App.CurrentInstrument);
                // A guitar chords library with C major, as kept by an earlier run (the play game draws from it).
                var cMajorFingering = Container.Instance.Resolve<GuitarChordsService>().GetAllChordFingerings(Container.Instance.Resolve<ChordService>().Major.ToFormula(Semitone.C))[0];
                // The libraries object is changed in place, then set back on
                // App.ChordsUserLibraries with SelectedId pointing at the new one.
                var libraries = App.ChordsUserLibraries;
                libraries.Libraries.Add(new ChordGame.Models.ChordsUserLibraryDto
                {
                    Id = 1,
                    Name = "Guitar",
                    LibraryInstrument = Instrument.Guitar,
                    GuitarChords = { new ChordGame.Models.GuitarChordDto { ChordDto = new ChordGame.Models.ChordDto { DescriptorId = 1, RootSemitone = Semitone.C }, GuitarChordDescriptor = cMajorFingering } }
                });
                libraries.SelectedId = 1;
                App.ChordsUserLibraries = libraries;

                tabs.CurrentPage = tabs.Children[0];
                var topTabs = Find<TabbedPage>(app.App.MainPage).First(t => t.Children.OfType<GameSelectPage>().Any());
                topTabs.CurrentPage = topTabs.Children.OfType<GameSelectPage>().First(p => p.AutomationId == "tab_chords");
                Press(Find<MainMenuButton>(topTabs.CurrentPage).First(b => b.AutomationId == "play_chord_game"));
                Press(Find<GameButton>(app.Shown).Single(b => b.Text == AppResources.PracticeLabel));
                var play = app.ShownAs<PlayChordGamePage>();
                var vm = (PlayCustomChordGameViewModel)play.BindingContext;

                var renderer = (InstrumentEditorRenderer)Platform.GetRenderer(Find<InstrumentEditorWrapper>(play).Single());
                // A fixed 600 by 700 layout gives the width and height TapFret computes positions
                // from.
                renderer.Layout(0, 0, 600, 700);
                var chord = Container.Instance.Resolve<ChordService>().FindChordsByName(vm.CurrentChordName).First();
                int shown = renderer.Editor.FretsToShow;
                // Takes the first fingering whose highest fret fits on the frets shown; Notes
                // holds a fret per string, negative for a string not played, which the loop skips.
                var frets = Container.Instance.Resolve<GuitarChordsService>().GetAllChordFingerings(chord.ToFormula(chord.Root))
                    .First(f => f.Notes.Max() <= shown).Notes;
                for (int s = 0; s < frets.Length; s++)
                {
                    if (frets[s] >= 0)
                    {
                        TapFret(renderer, s, frets[s]);
                    }
                }
                // The Done button is the GameButton whose text ends in ✓.
                Press(Find<GameButton>(play).Single(b => b.Text.EndsWith("✓")));
                AppHarness.WaitFor(() => vm.Score == 1);
            }
        }

        // A finger's down and up on the neck over the string and fret (fret 0: the open string, just above the nut).
        private static int _time;

        private static void TapFret(InstrumentEditorRenderer renderer, int str, int fret)
        {
            // The width is split into strings plus two slots, with string s centred at s + 1.5
            // slots. The neck begins 1.1 slots down, and the rest of the height, less a
            // twenty-fifth of the width, is split among the frets shown. A fret is touched half a
            // fret above its line, and an open string 5 pixels above the top. E.g. width 600 with
            // 6 strings: slot 75, string 0 at x 112.5, top 82.5.
            float wDist = renderer.Width / (float)(renderer.Editor.Instrument.Strings + 2);
            float top = wDist * 1.1f;
            float hDist = (renderer.Height - renderer.Width / 25f - top) / renderer.Editor.FretsToShow;
            float x = wDist * (str + 1.5f), y = fret == 0 ? top - 5 : top + hDist * (fret - 0.5f);
            _time += 1000;
            renderer.DispatchTouchEvent(MotionEvent.Obtain(_time, _time, MotionEventActions.Down, x, y, 0));
            renderer.DispatchTouchEvent(MotionEvent.Obtain(_time, _time + 50, MotionEventActions.Up, x, y, 0));
        }

    }
}
