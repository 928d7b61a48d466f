/*
 * Looks chords up in a fixed table of chord kinds, parsed once into descriptors. A name search
 * attaches the root to WithRoot copies, so the shared descriptors keep no root. A note search
 * compares sets of pitch classes, and FindSimilarChords ranks by shared notes. The table and the
 * random generator are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zendelix.Services
{
    public class ChordService
    {
        // id; degrees from the root; long names; short names (the first is the one shown).
        private static readonly string[] _table =
        {
            "1; 1 3 5; Major; ,maj,M",
            "2; 1 b3 5; Minor; m,min,-",
            "3; 1 b3 b5; Diminished; dim,°",
            "4; 1 3 #5; Augmented; aug,+",
            "5; 1 2 5; Suspended second; sus2",
            "6; 1 4 5; Suspended fourth; sus4,sus",
            "7; 1 5; Power chord,Fifth; 5",
            "8; 1 3 5 6; Major sixth,Sixth; 6,maj6",
            "9; 1 b3 5 6; Minor sixth; m6,min6",
            "10; 1 3 5 b7; Dominant seventh,Seventh; 7,dom7",
            "11; 1 3 5 7; Major seventh; maj7,M7,Δ7",
            "12; 1 b3 5 b7; Minor seventh; m7,min7,-7",
            "13; 1 b3 5 7; Minor major seventh; m(maj7),mM7",
            "14; 1 b3 b5 b7; Half-diminished seventh,Minor seventh flat five; m7b5,ø7",
            "15; 1 b3 b5 bb7; Diminished seventh; dim7,°7",
            "16; 1 3 #5 b7; Augmented seventh; aug7,7#5,+7",
            "17; 1 3 #5 7; Augmented major seventh; maj7#5,+M7",
            "18; 1 4 5 b7; Dominant seventh suspended fourth; 7sus4",
            "19; 1 3 b5 b7; Dominant seventh flat five; 7b5",
            "20; 1 3 5 9; Added ninth; add9",
            "21; 1 b3 5 9; Minor added ninth; madd9",
            "22; 1 3 5 6 9; Six nine; 6/9",
            "23; 1 3 5 b7 9; Dominant ninth,Ninth; 9",
            "24; 1 3 5 7 9; Major ninth; maj9",
            "25; 1 b3 5 b7 9; Minor ninth; m9",
            "26; 1 3 5 b7 b9; Dominant seventh flat nine; 7b9",
            "27; 1 3 5 b7 #9; Dominant seventh sharp nine; 7#9",
            "28; 1 3 5 b7 9 11; Dominant eleventh,Eleventh; 11",
            "29; 1 b3 5 b7 9 11; Minor eleventh; m11",
            "30; 1 3 5 b7 9 13; Dominant thirteenth,Thirteenth; 13",
            "31; 1 3 5 7 9 13; Major thirteenth; maj13",
            "32; 1 3 5 7 #11; Major seventh sharp eleventh; maj7#11"
        };

        /// <summary>
        /// Each row splits on ';' into id, degrees, long names and short names, and each name list
        /// splits on ','. The Major row's short names start with an empty name, so its ShortName is
        /// "".
        /// </summary>
        private static readonly List<ChordDescriptor> _chords = _table.Select(row =>
        {
            var cells = row.Split(';').Select(c => c.Trim()).ToArray();
            return new ChordDescriptor(int.Parse(cells[0]), cells[1], cells[2].Split(','), cells[3].Split(','));
        }).ToList();

        private static readonly Random _random = new Random();

        public ChordDescriptor Major => FindById(1);

        public ChordDescriptor Minor => FindById(2);

        public ChordDescriptor Diminished => FindById(3);

        public ChordDescriptor FindById(int id)
        {
            // Null for an id that is not in the table.
            return _chords.FirstOrDefault(c => c.Id == id);
        }

        // "Am7" finds the minor seventh on A, "A" every chord on A, "seventh" the sevenths on every root.
        public IEnumerable<ChordDescriptor> FindChordsByName(string name)
        {
            var roots = Semitone.Values;
            if (string.IsNullOrWhiteSpace(name))
            {
                // Blank input returns every chord kind on every root.
                return _chords.SelectMany(c => roots.Select(c.WithRoot));
            }
            name = name.Trim();
            // The longest matching root name wins, so when both "A" and "A#" match, the suffix
            // starts after two characters.
            var root = roots.Select(r => new { Root = r, Prefix = RootPrefix(r, name) })
                .Where(r => r.Prefix > 0).OrderByDescending(r => r.Prefix).FirstOrDefault();
            if (root != null)
            {
                var suffix = name.Substring(root.Prefix).Trim();
                // Short names are compared case-sensitively, which keeps "M" (major) apart from
                // "m" (minor); long names ignore case. An empty suffix keeps every chord kind on
                // that root.
                var found = _chords.Where(c => suffix.Length == 0 || c.ShortNames.Contains(suffix) || c.LongNames.Any(n => n.Equals(suffix, StringComparison.OrdinalIgnoreCase)))
                    .Select(c => c.WithRoot(root.Root)).ToList();
                if (found.Any())
                {
                    return found;
                }
            }
            // With no root, or with a root whose suffix matched nothing, the search falls back to
            // a case-insensitive substring search over all names, on every root.
            return _chords.Where(c => c.AllNames.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                .SelectMany(c => roots.Select(c.WithRoot));
        }

        // Length of the root's name at the start of text, in the current notation or in English with # and b; 0 if none.
        private static int RootPrefix(Semitone root, string text)
        {
            var english = NoteService.NoteName(root, Notation.English, true);
            var names = new[] { root.Name, root.NameShort, english, english.Replace("♯", "#").Replace("♭", "b") };
            // A one-letter name must match with its case, so lowercase words like "dim" or "aug"
            // are not read as a root D or A plus a suffix.
            return names.Where(n => text.StartsWith(n, StringComparison.OrdinalIgnoreCase) && (n.Length > 1 || text.StartsWith(n, StringComparison.Ordinal)))
                .Select(n => n.Length).DefaultIfEmpty(0).Max();
        }

        // The chords made of exactly these notes, the chord on the first (lowest) note first.
        public IEnumerable<Chord> FindChordsBySemitones(Semitone[] semitones)
        {
            // Example: A, C, E, G (9, 0, 4, 7) become {0, 4, 7, 9}. This set matches the minor
            // seventh on A (9, 12, 16, 19 mod 12) and the major sixth on C.
            var values = semitones.Select(s => s.Value).Distinct().OrderBy(v => v).ToArray();
            // Each distinct note is tried as the root in input order. Results are produced lazily.
            foreach (var root in semitones.GroupBy(s => s.Value).Select(g => g.First()))
            {
                foreach (var chord in _chords)
                {
                    if (chord.ToFormula(root).Select(n => n % 12).Distinct().OrderBy(v => v).SequenceEqual(values))
                    {
                        yield return new Chord(chord, root);
                    }
                }
            }
        }

        // The chord and up to count - 1 others from the list that share most notes with it, shuffled.
        public List<Chord> FindSimilarChords(Chord chord, List<Chord> chordsToSearch, int count)
        {
            var notes = chord.Formula.Select(n => n % 12).ToList();
            // Drops the chord itself and repeated kind-and-root pairs. The rest are ranked by how
            // many of their notes fall on the chord's pitch classes, and the same chord kind wins
            // a tie.
            var others = chordsToSearch
                .Where(c => !(c.Descriptor.Id == chord.Descriptor.Id && c.Root.Equals(chord.Root)))
                .GroupBy(c => new { c.Descriptor.Id, c.Root }).Select(g => g.First())
                .OrderByDescending(c => c.Formula.Count(n => notes.Contains(n % 12)))
                .ThenByDescending(c => c.Descriptor.Id == chord.Descriptor.Id)
                .Take(count - 1);
            // Sorting by fresh random keys shuffles the list. With a count of 1 or less, Take
            // returns nothing, so only the chord comes back.
            return others.Append(chord).OrderBy(c => _random.Next()).ToList();
        }

        // The chord's notes on the staff: steps counted from C below the root, with accidentals.
        public AccidentalPosition[] ToNotes(ChordDescriptor descriptor, Semitone root, int? inversion = null, int? octave = null)
        {
            var notes = NoteService.SpellDegrees(root, descriptor.Degrees).ToList();
            for (var i = 0; i < (inversion ?? 0); i++)
            {
                // Each inversion moves the lowest note up seven staff steps: steps 0, 2, 4 become
                // 2, 4, 7.
                notes.Add(new AccidentalPosition(notes[0].Position + 7, notes[0].Accidental));
                notes.RemoveAt(0);
            }
            return notes.Select(n => new AccidentalPosition(n.Position + 7 * (octave ?? 0), n.Accidental)).ToArray();
        }

        // "C, E, G"
        public string ToNotesString(ChordDescriptor descriptor, Semitone root)
        {
            return string.Join(", ", ToNotes(descriptor, root).Select(n => SemitoneOctave.FromPosition(n).Semitone.Name));
        }

        // "Cm7"
        public static string GetShortName(ChordDescriptor descriptor, Semitone root)
        {
            // A null root adds nothing to the text. The Major suffix is empty, so C major is just
            // "C".
            return root?.Name + descriptor.ShortName;
        }

        // "C Minor seventh"
        public static string GetLongName(ChordDescriptor descriptor, Semitone root)
        {
            return root?.Name + " " + descriptor.LongName;
        }

        // Moves every note of the formula by shift semitones, in place.
        public static void ShiftFormula(int[] formula, int shift)
        {
            // The caller's array is changed in place.
            for (var i = 0; i < formula.Length; i++)
            {
                formula[i] += shift;
            }
        }
    }
}
