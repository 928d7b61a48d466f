/*
 * Checks the music-theory services: interval arithmetic on spelled notes with octaves, interval
 * and note naming in a chosen notation, chord lookup by id, name and played notes, scale spelling
 * and key signatures, and guitar fingerings and tuning strings. ChordService and ScaleService are
 * shared static instances, while the guitar tests build their own GuitarChordsService because one
 * of them changes its Tuning. NoteService.Notation is static state, so the notation test restores
 * it in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zendelix.Services;

namespace ChordIQ.Tests
{
    public class MusicTheoryTests
    {
        private static readonly ChordService Chords = new ChordService();
        private static readonly ScaleService Scales = new ScaleService();

        /// <summary>
        /// Each Semitone's Name depends on NoteService.Notation, so output changes with the chosen
        /// notation.
        /// </summary>
        private static string Names(IEnumerable<Semitone> notes)
        {
            return string.Join(" ", notes.Select(n => n.Name));
        }

        // An interval is the note above C that makes it: step (0 = unison) and accidental.
        [Theory]
        [InlineData(11, null, 4, 1, -1, "C5")]         // B4 + minor second crosses the octave
        [InlineData(7, -1, 4, 2, -1, "B♭♭4")]          // Gb4 + minor third needs a double flat
        [InlineData(11, 1, 3, 7, null, "B♯4")]         // B#3 + octave
        public void IntervalsAddStepsAndSemitones(int note, int? accidental, int octave, int step, int? intervalAccidental, string expected)
        {
            // A null accidental passes through the nullable cast unchanged, meaning no accidental.
            var start = new SemitoneOctave(new Semitone(note, (AccidentalType?)accidental), octave);
            // In the Gb4 case the letter moves two steps to B while the pitch rises three
            // semitones to 9, one below B's 11, so two flats are needed.
            var result = start.Add(new AccidentalPosition(step, (AccidentalType?)intervalAccidental));
            Assert.Equal(expected, result.ToString());
        }

        [Fact]
        public void IntervalsAreNamedAndEnharmonicNotesSoundAlike()
        {
            Assert.Equal("m2 M2 m3 M3 P4 A4 P5 m6 M6 m7 M7 P8", string.Join(" ", NoteService.ListIntervals().Select(NoteService.ToIntervalName)));
            Assert.True(new SemitoneOctave(Semitone.BSharp, 3).NoteAndOctaveEquals(new SemitoneOctave(Semitone.C, 4)));
            Assert.True(new SemitoneOctave(Semitone.CSharp, 4).NoteAndOctaveEquals(new SemitoneOctave(Semitone.DFlat, 4)));
            Assert.False(new SemitoneOctave(Semitone.CSharp, 4).Equals(new SemitoneOctave(Semitone.DFlat, 4)));
            // 56 modulo 12 is 8; the accidental chooses whether that pitch is spelled A♭ or G♯.
            Assert.Equal(Semitone.AFlat, Semitone.ParseNote(56, AccidentalType.Flat));
            Assert.Equal(Semitone.GSharp, Semitone.ParseNote(56, AccidentalType.Sharp));
        }

        [Fact]
        public void NotesAreNamedInTheChosenNotation()
        {
            // German notation names B natural as H.
            Assert.Equal("C D E F G A H", NoteService.PrepareNotationExample(Notation.German));
            var previous = NoteService.Notation;
            try
            {
                NoteService.Notation = Notation.German;
                // In German notation C♯ is Cis, B♭ is B and E♭ is Es.
                Assert.Equal("Cis B Es", Names(new[] { Semitone.CSharp, Semitone.BFlat, Semitone.EFlat }));
            }
            finally
            {
                // Restoring in finally keeps the static notation from leaking into other tests
                // even when the assertion fails.
                NoteService.Notation = previous;
            }
        }

        [Fact]
        public void ChordsAreBuiltFromFormulasAndFoundByNameAndNotes()
        {
            var minorSeventh = Chords.FindById(12);
            // On A (9) the formula adds 3, 7 and 10 semitones: 12, 16, 19.
            Assert.Equal(new[] { 9, 12, 16, 19 }, minorSeventh.ToFormula(Semitone.A));
            Assert.Equal("Am7", ChordService.GetShortName(minorSeventh, Semitone.A));
            // Spelling follows letters, so the top note is A♭ rather than G♯.
            Assert.Equal("B, D, F, A♭", Chords.ToNotesString(Chords.FindById(15), Semitone.B));
            Assert.Equal("E♭, G, B♭", Chords.ToNotesString(Chords.Major, Semitone.EFlat));
            Assert.Equal(new[] { 4, 7, 12 }, Chords.Major.ToEventChord(Semitone.C, null, 1).Formula);

            var byName = Chords.FindChordsByName("Am7").ToList();
            // The name Am7 must resolve to exactly one chord, with its root parsed from the name.
            Assert.Single(byName);
            Assert.Equal(12, byName[0].Id);
            Assert.Equal(Semitone.A, byName[0].Root);
            Assert.All(Chords.FindChordsByName("F#"), d => Assert.Equal(Semitone.FSharp, d.Root));

            // A♯ matches C7's seventh by pitch even though it is spelled sharp.
            var played = Chords.FindChordsBySemitones(new[] { Semitone.C, Semitone.E, Semitone.G, Semitone.ASharp }).First();
            Assert.Equal("C7", ChordService.GetShortName(played.Descriptor, played.Root));

            // 53 modulo 12 is 5, F, which is not in the C major formula, so it is the one note
            // returned.
            var wrong = NoteService.MatchFormulas(Chords.Major.ToFormula(Semitone.C), new[] { 48, 52, 53 }, null, true);
            Assert.Equal("F", Names(wrong));
            // 55, 57 and 59 modulo 12 give 7, 9 and 11, all in the formula, so nothing is
            // returned.
            Assert.Empty(NoteService.MatchFormulas(new[] { 7, 9, 11 }, new[] { 55, 57, 59 }, null, false));
        }

        [Fact]
        public void ScalesAreSpelledAndGiveKeySignatures()
        {
            // F♯ major needs E♯ instead of F so every letter appears once.
            Assert.Equal("F♯ G♯ A♯ B C♯ D♯ E♯", Names(Scales.FormatScaleById(Scales.Major.Id, Semitone.FSharp).Formula));
            Assert.Equal("A B C D E F G♯", Names(Scales.FormatScaleById(3, Semitone.A).Formula));
            // Accidental positions are letter indexes from C at 0 to B at 6; F major has one at
            // position 6, giving 11 flattened, B♭.
            Assert.Equal("B♭", Names(Scales.FormatScale(Scales.Major, Semitone.F).GetAccidentals().Select(a => new Semitone(new[] { 0, 2, 4, 5, 7, 9, 11 }[a.Position], a.Accidental))));
            var dMajor = Scales.ToNotesOnStaff(Scales.FormatScale(Scales.Major, Semitone.D));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, dMajor.Select(n => n.Position));
            // D major's accidentals are F♯ at position 3 and C♯ at position 0, in that order.
            Assert.Equal(new[] { 3, 0 }, Scales.FormatScale(Scales.Major, Semitone.D).GetAccidentals().Select(a => a.Position));

            var majorKeys = Scales.ListAllScalesForScale(ScaleService.ScaleStaffMode.Major);
            var minorKeys = Scales.ListAllScalesForScale(ScaleService.ScaleStaffMode.Minor);
            // Major and minor key lists differ in size, and D♯ is not among the major keys.
            Assert.Equal(14, majorKeys.Count);
            Assert.Equal(15, minorKeys.Count);
            Assert.Equal(7, majorKeys[Semitone.CSharp].GetAccidentals().Length);
            Assert.Empty(minorKeys[Semitone.A].GetAccidentals());
            Assert.DoesNotContain(Semitone.DSharp, majorKeys.Keys);

            var roots = Scales.ScaleSemitones(Scales.Major.Id);
            // Index 1 is spelled D♭ for major roots, while index 8 is spelled G♯ for natural minor
            // roots.
            Assert.Equal(12, roots.Length);
            Assert.Equal(Semitone.DFlat, roots[1]);
            Assert.Equal(Semitone.GSharp, Scales.ScaleSemitones(Scales.NaturalMinor.Id)[8]);
        }

        [Fact]
        public void GuitarFingeringsSoundTheChordWithinTheFretRange()
        {
            int chordId = 10, root = 11; // B7
            var service = new GuitarChordsService();
            // ParseNote(11, Sharp) yields B as the root.
            var formula = Chords.FindById(chordId).ToFormula(Semitone.ParseNote(root, AccidentalType.Sharp));
            var fingerings = service.GetAllChordFingerings(formula);
            Assert.NotEmpty(fingerings);
            foreach (var f in fingerings)
            {
                // Frets above 0 are pressed; DefaultIfEmpty(1) gives an all-open or all-muted
                // shape a span of zero instead of failing on Max.
                var pressed = f.Notes.Where(n => n > 0).DefaultIfEmpty(1).ToList();
                // -1 is a muted string, 0 an open one, and the highest allowed fret is MaxFret.
                Assert.All(f.Notes, n => Assert.InRange(n, -1, GuitarChordsService.MaxFret));
                Assert.True(pressed.Max() - pressed.Min() < 4);
                // Each sounding string's pitch is its open tuning plus the fret; muted strings are
                // dropped.
                var pitches = f.Notes.Select((n, i) => n < 0 ? -1 : service.Tuning[i] + n).Where(p => p >= 0).ToList();
                // The lowest sounding note must be the root's pitch class, 11.
                Assert.Equal(root, pitches.Min() % 12);
                // The sounding pitch classes must equal the formula's as a sorted set, so no note
                // is missing or extra.
                Assert.Equal(formula.Select(n => n % 12).Distinct().OrderBy(n => n), pitches.Select(p => p % 12).Distinct().OrderBy(n => n));
                Assert.True(f.Fingers.Where(n => n > 0).Distinct().Count() <= 4);
            }
        }

        [Fact]
        public void KnownShapesAndTuningsAreFound()
        {
            var service = new GuitarChordsService();
            var cMajor = service.GetAllChordFingerings(Chords.Major.ToFormula(Semitone.C));
            // GetChordFingering returns the familiar open C shape with the low string muted.
            Assert.Equal(new[] { -1, 3, 2, 0, 1, 0 }, service.GetChordFingering(Chords.Major.ToFormula(Semitone.C)).Notes);
            var fMajor = service.GetAllChordFingerings(Chords.Major.ToFormula(Semitone.F)).First(f => f.Notes.SequenceEqual(new[] { 1, 3, 3, 2, 1, 1 }));
            Assert.True(fMajor.HasBarre);
            // The barre runs from string 0 to string 5, and finger 1 covers strings 0, 4 and 5.
            Assert.Equal(new[] { 0, 5 }, new[] { fMajor.BarreStart, fMajor.BarreEnd });
            Assert.Equal(new[] { 1, 3, 4, 2, 1, 1 }, fMajor.Fingers);
            Assert.Contains(cMajor, f => f.Notes.SequenceEqual(new[] { -1, 3, 5, 5, 5, 3 }));

            service.Tuning = new[] { 55, 48, 52, 57 };
            Assert.Contains(service.GetAllChordFingerings(Chords.Major.ToFormula(Semitone.C)), f => f.Notes.SequenceEqual(new[] { 0, 0, 0, 3 }));
            Assert.NotEmpty(service.GetAllChordFingerings(Chords.FindById(30).ToFormula(Semitone.G)));
        }

        [Fact]
        public void TuningsAreParsedAndWritten()
        {
            var standard = new List<int> { 28, 33, 38, 43, 47, 52 };
            Assert.Equal("E2 A2 D3 G3 B3 E4", NoteService.ToNotesAndOctavesString(standard));
            Assert.Equal(standard, GuitarChordsService.ParseTuningFromString("E2 A2 D3 G3 B3 E4", 6));
            // Commas are accepted as separators, and Gb3 parses to 42.
            Assert.Equal(new List<int> { 26, 33, 38, 42 }, GuitarChordsService.ParseTuningFromString("D2, A2 D3 Gb3", 4));
            // Asking for more strings than given pads the result with -1.
            Assert.Equal(new List<int> { 28, 33, 38, 43, 47, 52, -1 }, GuitarChordsService.ParseTuningFromString("E2 A2 D3 G3 B3 E4", 7));
            // CutFormulaToSize keeps the first four values.
            Assert.Equal(new List<int> { 28, 33, 38, 43 }, GuitarChordsService.CutFormulaToSize(standard, 4));
        }
    }
}
