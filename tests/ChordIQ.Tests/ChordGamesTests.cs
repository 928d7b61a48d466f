/*
 * Drives the chord games end to end through AppHarness. Each test starts the app, presses a game's
 * button on a tab, and casts the shown page's BindingContext to its view model. It then answers as
 * a player would, by pressing GameButtons or ChordCells or by tapping keys on the native PianoView
 * behind a page's renderer. Heard notes are read from the AudioOutput event log after a mark taken
 * before the game opens, and notes on the staff from what was drawn. Both are compared as sorted
 * distinct pitch classes, so octave and order don't matter. One test calls GameService directly to
 * check how chords, answer sets and inversions are built.
 */
using System.Collections.Generic;
using System.Linq;
using ChordGame;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Zendelix.Services;
using static ChordIQ.Tests.AppHarness;

namespace ChordIQ.Tests
{
    public class ChordGamesTests
    {
        /// <summary>
        /// Resolved from Container.Instance on every access rather than cached, so each read
        /// reaches whatever the container holds at that moment.
        /// </summary>
        private static ChordService Chords => Container.Instance.Resolve<ChordService>();

        [Fact]
        public void MajorOrMinorByEarScoresTheRightButtonAndOnTheStaffShowsTheChord()
        {
            using (var app = AppHarness.Start())
            {
                // The event count before the game opens; NotesOn skips that many events, so only
                // the notes this game plays are counted, here the three of a triad.
                var mark = Audio.AudioOutput.Default.Events.Count;
                app.PressGame("chords", "majorOrMinorGameButton");
                var page = app.ShownAs<MajorOrMinorGamePage>();
                var vm = (MinorOrMajorGameViewModel)page.BindingContext;
                var chord = vm.CurrentPianoChord;
                AppHarness.WaitFor(() => NotesOn(mark).Length == 3);
                Assert.Equal(PitchClasses(chord.Formula), PitchClasses(NotesOn(mark)));

                // Gives the right answer: the Major label when the chord's descriptor Id is the
                // major descriptor's Id, otherwise the Minor label.
                Press(page, chord.Id == Chords.Major.Id ? AppResources.MajorLabel : AppResources.MinorLabel);
                // A handled answer replaces CurrentPianoChord with a new object, so waiting on
                // that reference change gives the score time to update before it is read.
                AppHarness.WaitFor(() => vm.CurrentPianoChord != chord);
                Assert.Equal(1, vm.Score);

                // After Restart, the same page and view model are opened from the staff tab; that
                // variant is told apart by CurrentGameType, and its chord is checked against the
                // staff's notes instead of the audio.
                app.Restart();
                app.PressGame("staff", "majorOrMinorGameButton");
                page = app.ShownAs<MajorOrMinorGamePage>();
                vm = (MinorOrMajorGameViewModel)page.BindingContext;
                Assert.Equal(GameType.MajorOrMinorStaff, vm.CurrentGameType);
                Assert.Equal(PitchClasses(vm.CurrentChord.Formula), PitchClasses(StaffNotes(page)));
            }
        }

        [Fact]
        public void TwoChordsScoresTheChordPlayedKeepsTheMistakeAndEndsOnTheResultPage()
        {
            using (var app = AppHarness.Start())
            {
                app.PressGame("chords", "twoChordsGameButton");
                var page = app.ShownAs<TwoChordsGamePage>();
                var vm = (TwoChordsGameViewModel)page.BindingContext;
                var chord = vm.CurrentPianoChord;
                // An answer button's text is the chord's root, a space, then the first long name
                // of its descriptor; one of the two buttons must read so.
                var played = chord.Root + " " + Chords.FindById(chord.Id).LongNames[0];
                Assert.Contains(played, new[] { vm.LeftButton, vm.RightButton });

                Press(page, played);
                AppHarness.WaitFor(() => vm.CurrentPianoChord != chord);
                Assert.Equal(1, vm.Score);

                chord = vm.CurrentPianoChord;
                played = chord.Root + " " + Chords.FindById(chord.Id).LongNames[0];
                // When both buttons read the same there is no wrong one to press, so the mistake
                // check is skipped.
                if (vm.LeftButton != vm.RightButton)
                {
                    Press(page, vm.LeftButton == played ? vm.RightButton : vm.LeftButton);
                    AppHarness.WaitFor(() => vm.CurrentPianoChord != chord);
                    // The wrong answer is stored as a TwoChords review item, and the score stays
                    // at 1.
                    Assert.NotEmpty(App.GetGameReviewItems<CustomChordGameCorrectAnswer, ChordGame.Models.ChordDto>(GameType.TwoChords));
                    Assert.Equal(1, vm.Score);
                }

                // A small TimeToEnd ends the round, after which a GameResultPage is expected to be
                // shown.
                vm.TimeToEnd = 0.1f;
                AppHarness.WaitFor(() => app.Shown is GameResultPage);
            }
        }

        [Fact]
        public void MajorChordNamesArePlayedOnThePianoAndAWrongChordIsTriedAgain()
        {
            using (var app = AppHarness.Start())
            {
                var mark = Audio.AudioOutput.Default.Events.Count;
                app.PressGame("chords", "majorChordsGameButton");
                var page = app.ShownAs<SelectChordGamePage>();
                var vm = (SelectChordGameViewModel)page.BindingContext;
                var name = vm.CurrentChordName;
                // Strips " Major" to get the root's name, then picks the major chord among the
                // chords of that name to learn the root the game means.
                var root = Chords.FindChordsByName(name.Replace(" Major", "")).First(c => c.Id == Chords.Major.Id).Root;
                Assert.Equal(root + " Major", name);
                AppHarness.WaitFor(() => NotesOn(mark).Length == 3);
                Assert.Equal(PitchClasses(Chords.Major.ToFormula(root)), PitchClasses(NotesOn(mark)));

                var piano = Piano(page);
                // Taps root, +3 and +7, a minor triad on the same root; after the result popup is
                // hidden, the same name stays and the score is 0.
                KeyPress(piano, root.Value, root.Value + 3, root.Value + 7);
                AppHarness.WaitFor(() => !Find<ResultPopup>(page).Single().IsVisible);
                Assert.Equal(name, vm.CurrentChordName);
                Assert.Equal(0, vm.Score);

                // With root and fifth from before, tapping root+3 again and adding root+4 is
                // expected to make the major triad, so the score reaches 1 and a new name appears.
                KeyPress(piano, root.Value + 3, root.Value + 4);
                AppHarness.WaitFor(() => vm.Score == 1 && vm.CurrentChordName != name);
            }
        }

        [Fact]
        public void CustomChordsFromTheLibraryAreGuessedByNameAndPlayedOnThePiano()
        {
            using (var app = AppHarness.Start())
            {
                app.PressGame("chords", "custom_chord_game");
                var settings = app.ShownAs<ChordGame.Pages.CustomChordSettingsPage>();
                Find<Switch>(settings).Single().IsToggled = false;
                PressPractice(settings);
                var page = app.ShownAs<CustomChordGamePage>();
                var vm = (CustomChordGameViewModel)page.BindingContext;
                var shown = vm.CurrentPianoChord;
                var cells = Find<ChordCell>(page).ToList();
                // The answer cells are the short names of the chords the game draws from, expected
                // to be exactly Am, Bdim and C.
                Assert.Equal(new[] { "Am", "Bdim", "C" }, cells.Select(c => c.Text).OrderBy(t => t));
                // Taps the cell whose short name is built from the shown chord's descriptor and
                // root.
                AppHarness.Press(cells.Single(c => c.Text == ChordService.GetShortName(Chords.FindById(shown.Id), shown.Root)));
                AppHarness.WaitFor(() => vm.Score == 1);

                app.Restart();
                app.PressGame("chords", "play_chord_game");
                PressPractice(app.Shown);
                var play = app.ShownAs<PlayChordGamePage>();
                var playVm = (PlayCustomChordGameViewModel)play.BindingContext;
                // The first chord found by the shown name gives both root and formula, and every
                // note of that formula is tapped.
                var chord = Chords.FindChordsByName(playVm.CurrentChordName).First();
                KeyPress(Piano(play), chord.ToFormula(chord.Root));
                AppHarness.WaitFor(() => playVm.Score == 1);
            }
        }

        [Fact]
        public void ChordsOnTheStaffAndByEarAreNamedFromTheGrid()
        {
            using (var app = AppHarness.Start())
            {
                // With last: true, the harness presses the last button with this id on the staff
                // tab.
                app.PressGame("staff", "practiceGameButton", last: true);
                PressPractice(app.ShownAs<CustomChordsStaffAndEarPageSettings>());
                var page = app.ShownAs<ChordGame.Pages.CustomChordsStaffAndEarGamePage>();
                var vm = (CustomChordsStaffAndEarGameViewModel)page.BindingContext;
                var chord = vm.CurrentChord;
                Assert.Equal(PitchClasses(chord.Formula), PitchClasses(StaffNotes(page)));
                Assert.Same(Brireria.Music.Model.Clef.Bass, Drawn(page).FirstStaff.Clef);     // the clef chosen (Bass at first)
                // On this grid the answer text is the descriptor's first long name alone, with no
                // root.
                AppHarness.Press(Find<ChordCell>(page).Single(c => c.Text == chord.Descriptor.LongNames[0]));
                AppHarness.WaitFor(() => vm.Score == 1);

                app.Restart();
                var mark = Audio.AudioOutput.Default.Events.Count;
                app.PressGame("ear_training", "earChordsGameButton");
                PressPractice(app.Shown);
                page = app.ShownAs<ChordGame.Pages.CustomChordsStaffAndEarGamePage>();
                vm = (CustomChordsStaffAndEarGameViewModel)page.BindingContext;
                chord = vm.CurrentChord;
                AppHarness.WaitFor(() => NotesOn(mark).Length == 3);
                Assert.Equal(PitchClasses(chord.Formula), PitchClasses(NotesOn(mark)));
                // Any cell other than the right name is wrong: the game moves to a new chord and
                // the score stays 0.
                AppHarness.Press(Find<ChordCell>(page).First(c => c.Text != chord.Descriptor.LongNames[0]));
                AppHarness.WaitFor(() => vm.CurrentChord != chord);
                Assert.Equal(0, vm.Score);
            }
        }

        [Fact]
        public void InversionsNeedProThenThePianoChordsInversionScores()
        {
            using (var app = AppHarness.Start())
            {
                app.PressGame("chords", "InversionsPracticeGame");
                // Before BecomePro, Practice leaves the settings page shown; after it, the same
                // press opens the game.
                PressPractice(app.ShownAs<ChordGame.Pages.InversionsSettingsPage>());
                app.BecomePro();
                PressPractice(app.ShownAs<ChordGame.Pages.InversionsSettingsPage>());

                var page = app.ShownAs<ChordGame.Pages.InversionsGamePage>();
                var vm = (ChordGame.ViewModels.InversionsGameViewModel)page.BindingContext;
                var chord = vm.CurrentPianoChord;
                // One answer per inversion, 0 to note count minus one, e.g. 0, 1, 2 for a triad.
                Assert.Equal(Enumerable.Range(0, chord.Formula.Length), vm.AnswersInversions);
                AppHarness.Press(Find<InversionCell>(page).Single(c => c.Item == chord.Inversion));
                AppHarness.WaitFor(() => vm.Score == 1);
            }
        }

        [Fact]
        public void TheGameNamesTheRightChordAndBuildsSimilarAnswersAndInversions()
        {
            using (AppHarness.Start())
            {
                var game = new Zendelix.Games.GameService();
                // Twenty turns give the random choice room to produce both kinds; each turn must
                // be exactly one of major or minor, with its formula built on its root.
                for (var i = 0; i < 20; i++)
                {
                    game.NewMajorMinorTurn();
                    Assert.NotEqual(game.IsMajor, game.IsMinor);
                    Assert.Equal(game.CurrentChord.ToFormula(game.CurrentRoot), game.CurrentFormula);
                }
                game.GenerateTwoChords();
                game.NewTwoChordTurn();
                Assert.True(game.IsFirstChord || game.IsSecondChord);

                // A piano library of 24 chords: each descriptor id from 1 to 12, each on roots C
                // and D.
                var library = new ChordGame.Models.ChordsUserLibraryDto
                {
                    LibraryInstrument = Instrument.Piano,
                    Chords = Enumerable.Range(1, 12).SelectMany(id => new[] { Semitone.C, Semitone.D }
                        .Select(root => new ChordGame.Models.ChordDto { DescriptorId = id, RootSemitone = root })).ToList()
                };
                var chord = game.NewChordFromLibrary(library);
                // One chosen chord plus eight others make nine answers, and the chosen chord
                // appears among them exactly once.
                Assert.Equal(9, game.ChordSemitones.Count);
                Assert.Single(game.ChordSemitones, c => c.Descriptor.Id == chord.Descriptor.Id && c.Root.Equals(chord.Root));
                // The other answers are those that share most notes with the chord.
                var notes = chord.Formula.Select(n => n % 12).ToList();
                // Counts a chord's notes whose pitch class is in the chosen chord; no chord left
                // out may share more than the answer that shares least.
                System.Func<Chord, int> shared = c => c.Formula.Count(n => notes.Contains(n % 12));
                var leftOut = library.Chords.Select(c => new Chord(Chords.FindById(c.DescriptorId), c.RootSemitone))
                    .Where(c => !game.ChordSemitones.Any(a => a.Descriptor.Id == c.Descriptor.Id && a.Root.Equals(c.Root)));
                Assert.True(game.ChordSemitones.Min(shared) >= leftOut.Max(shared));

                // With true, the answers are one chord per descriptor id 1 to 12, ordered from
                // fewest notes to most.
                game.NewChordFromLibrary(library, true);
                Assert.Equal(Enumerable.Range(1, 12), game.ChordSemitones.Select(c => c.Descriptor.Id).OrderBy(id => id));
                Assert.Equal(game.ChordSemitones.Select(c => c.Formula.Length).OrderBy(n => n), game.ChordSemitones.Select(c => c.Formula.Length));

                // For the staff and ear view on the bass clef, with false, six answers are built,
                // each in octave 2.
                game.NewChordForStaffAndEarView(library, ClefType.Bass, false);
                Assert.Equal(6, game.ChordSemitones.Count);
                Assert.All(game.ChordSemitones, c => Assert.Equal(2, c.Octave));

                for (var i = 0; i < 20; i++)
                {
                    game.NewChordWithInversion(library.Chords);
                    var inverted = game.CurrentEventChord;
                    // Each inversion number lies in 0 to length minus one. That entry of the
                    // formula gives the inverted chord's lowest pitch class; e.g. inversion 1 of a
                    // triad puts its second note lowest. The set of pitch classes is unchanged.
                    Assert.InRange(inverted.Inversion, 0, game.CurrentFormula.Length - 1);
                    Assert.Equal(game.CurrentFormula[inverted.Inversion] % 12, inverted.Formula.Min() % 12);
                    Assert.Equal(PitchClasses(game.CurrentFormula), PitchClasses(inverted.Formula));
                }
            }
        }

        [Fact]
        public void PlayedNotesAreMatchedAgainstTheChordAndAWrongChordIsNamed()
        {
            using (var app = AppHarness.Start())
            {
                app.PressGame("chords", "play_chord_game");
                PressPractice(app.Shown);
                var play = app.ShownAs<PlayChordGamePage>();
                var vm = (PlayCustomChordGameViewModel)play.BindingContext;
                var name = vm.CurrentChordName;
                var chord = Chords.FindChordsByName(name).First();
                var root = chord.Root.Value;
                var piano = Piano(play);

                // Fewer notes than the chord: no answer yet. The chord a semitone up: wrong, named, and a new chord.
                KeyPress(piano, root + 1, root + 1 + chord.Formula[1]);
                Assert.Equal(name, vm.CurrentChordName);
                Assert.Equal("", vm.IncorrectNotes);
                // This third note completes the same chord on root+1, so an answer is now judged.
                KeyPress(piano, root + 1 + chord.Formula[2]);
                // The wrong chord is named by the chord's kind on the raised root, spelled with a
                // sharp.
                Assert.Equal(ChordService.GetShortName(chord, Semitone.ParseNote(root + 1, AccidentalType.Sharp)), vm.PlayedChordName);
                Assert.StartsWith(AppResources.incorrect_notes, vm.IncorrectNotes);
            }
        }

        // A touch on one of the game's answer buttons, as the button's renderer reports it.
        private static void Press(Page page, string text)
        {
            // Single throws when no button or more than one has that text, so a missing or
            // duplicated answer fails the test here.
            AppHarness.Press(Find<GameButton>(page).Single(b => b.Text == text));
        }

        private static Zendelix.PianoView Piano(Page page)
        {
            var wrapper = Find<PianoViewWrapper>(page).Single();
            // The Forms wrapper holds the place; the native PianoView is the Control of the
            // wrapper's ViewRenderer, reached through Platform.GetRenderer.
            return ((ViewRenderer<PianoViewWrapper, Zendelix.PianoView>)Platform.GetRenderer(wrapper)).Control;
        }

        // Taps piano keys (notes counted in semitones from the piano's first C), as the keys' click listener does.
        private static void KeyPress(Zendelix.PianoView piano, params int[] notes)
        {
            foreach (var note in notes)
            {
                // note / 12 is the octave and note % 12 the key in it, e.g. note 19 gives octave
                // 1, key 7.
                piano.OnKeyPressed(note / 12, note % 12);
            }
        }

        private static int[] NotesOn(int mark)
        {
            // Holds the list's lock while reading, so the read sees a consistent list while events
            // may still be added.
            lock (Audio.AudioOutput.Default.Events)
            {
                // Skips the events before mark and keeps the note numbers of note-on events, in
                // the order played.
                return Audio.AudioOutput.Default.Events.Skip(mark).Where(e => e.On).Select(e => e.Note).ToArray();
            }
        }

        private static int[] PitchClasses(IEnumerable<int> notes)
        {
            // (n % 12 + 12) % 12 keeps negative notes in 0 to 11, e.g. -3 gives 9; duplicates and
            // octaves collapse, and sorting lets arrays compare as sets.
            return notes.Select(n => (n % 12 + 12) % 12).Distinct().OrderBy(n => n).ToArray();
        }

        // The MIDI pitches of the notes that the staff renderer was given.
        private static int[] StaffNotes(Page page)
        {
            // Only the Note elements of every staff count; other staff elements are skipped.
            return Drawn(page).Staves.SelectMany(s => s.Elements).OfType<Brireria.Music.Model.Note>().Select(n => n.MidiPitch).ToArray();
        }

    }
}
