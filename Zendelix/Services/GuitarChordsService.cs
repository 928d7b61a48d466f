using System;
using System.Collections.Generic;
using System.Linq;

namespace Zendelix.Services
{
    // Fingerings of chords on a fretted instrument with the current tuning.
    public class GuitarChordsService
    {
        public const int MaxFret = 15;
        /// <summary>
        /// A fingering spans at most four frets above its window's lowest fret, besides open
        /// strings.
        /// </summary>
        private const int HandSpan = 4;

        // One fingering: per string (lowest first) the fret (-1 muted, 0 open) and the finger (0 none).
        public class GuitarChordDescriptor
        {
            public int[] Notes { get; set; }

            public int[] Fingers { get; set; }

            public bool HasBarre { get; set; }

            public int BarreStart { get; set; }

            public int BarreEnd { get; set; }
        }

        // Note number per string, lowest string first (12 per octave, C0 = 0); standard guitar E2 A2 D3 G3 B3 E4.
        public int[] Tuning { get; set; } = { 28, 33, 38, 43, 47, 52 };

        public GuitarChordDescriptor GetChordFingering(int[] formula)
        {
            return GetAllChordFingerings(formula).FirstOrDefault();
        }

        // The playable fingerings of the chord (formula as from ChordDescriptor.ToFormula, root first): the root
        // is the lowest note, every required note sounds, muted strings only at the edges, at most four fingers
        // (a barre takes one), within four frets and the fret range. When none exists, the fifth and then the
        // other upper notes stop being required. Lowest positions first.
        public IList<GuitarChordDescriptor> GetAllChordFingerings(int[] formula)
        {
            var tuning = Tuning;
            var allowed = formula.Select(n => NoteService.Mod(n, 12)).Distinct().ToList();
            // The formula's first note is the root, so the formula must not be empty.
            var root = allowed[0];
            var required = new List<int>(allowed);
            // The fifth (7 semitones) is dropped first, then the 2/9, then the 4/11, then the rest
            // with later formula notes first. For C9 (0 4 7 10 14) that is G, D, B♭, E. The root
            // is never dropped.
            var dropOrder = allowed.Skip(1).OrderBy(n => NoteService.Mod(n - root, 12) == 7 ? 0 : NoteService.Mod(n - root, 12) == 2 ? 1 : NoteService.Mod(n - root, 12) == 5 ? 2 : 3).ThenByDescending(n => allowed.IndexOf(n)).ToList();
            var result = new List<GuitarChordDescriptor>();
            while (true)
            {
                // More required notes than strings cannot all sound, so the search is skipped and
                // a note is dropped.
                if (required.Count <= tuning.Length)
                {
                    result = Search(tuning, allowed, required, root);
                }
                // An empty list when even the root alone has no fingering.
                if (result.Count > 0 || dropOrder.Count == 0)
                {
                    return result;
                }
                required.Remove(dropOrder[0]);
                dropOrder.RemoveAt(0);
            }
        }

        private static List<GuitarChordDescriptor> Search(int[] tuning, List<int> allowed, List<int> required, int root)
        {
            var found = new Dictionary<string, int[]>();
            // Windows start at frets 1 to 12 (low + 3 ≤ 15). They overlap, so the same fingering
            // is found again; keying by fret string keeps one copy.
            for (var low = 1; low + HandSpan - 1 <= MaxFret; low++)
            {
                // Per string: muted, open, or one of the window's four frets, and only frets whose
                // note belongs to the chord.
                var options = tuning.Select(t => new[] { -1, 0 }.Concat(Enumerable.Range(low, HandSpan))
                    .Where(f => f < 0 || allowed.Contains(NoteService.Mod(t + f, 12))).ToArray()).ToArray();
                var frets = new int[tuning.Length];
                Walk(0, frets, options, tuning, required, root, found);
            }
            // ToDescriptor gives null when the hand cannot finger the shape. The lowest top fret
            // comes first, then the most sounding strings.
            return found.Values.Select(ToDescriptor).Where(d => d != null)
                .OrderBy(d => d.Notes.Max()).ThenByDescending(d => d.Notes.Count(f => f >= 0)).ToList();
        }

        private static void Walk(int index, int[] frets, int[][] options, int[] tuning, List<int> required, int root, Dictionary<string, int[]> found)
        {
            if (index == frets.Length)
            {
                var sounding = Enumerable.Range(0, frets.Length).Where(i => frets[i] >= 0).ToList();
                // Needs at least three sounding strings (all of them on smaller instruments).
                // Sounding strings must be adjacent, so mutes sit only at the edges.
                if (sounding.Count < Math.Min(3, frets.Length) || sounding.Last() - sounding.First() + 1 != sounding.Count)
                {
                    return;
                }
                var pitches = sounding.Select(i => tuning[i] + frets[i]).ToList();
                // The lowest sounding pitch must be the root, and every required pitch class must
                // sound.
                if (NoteService.Mod(pitches.Min(), 12) != root || required.Any(r => !pitches.Any(p => NoteService.Mod(p, 12) == r)))
                {
                    return;
                }
                // Cloned because the walk keeps rewriting frets.
                found[string.Join(",", frets)] = (int[])frets.Clone();
                return;
            }
            // Up to six options per string: 6^6 = 46,656 shapes per window, over 12 windows.
            foreach (var fret in options[index])
            {
                frets[index] = fret;
                Walk(index + 1, frets, options, tuning, required, root, found);
            }
        }

        // Fingers: a barre with the first finger on the lowest fret when more than four fingers would be needed.
        private static GuitarChordDescriptor ToDescriptor(int[] frets)
        {
            var fretted = Enumerable.Range(0, frets.Length).Where(i => frets[i] > 0).ToList();
            var descriptor = new GuitarChordDescriptor { Notes = frets, Fingers = new int[frets.Length] };
            if (fretted.Count == 0)
            {
                return descriptor;
            }
            var lowest = fretted.Min(i => frets[i]);
            var onLowest = fretted.Where(i => frets[i] == lowest).ToList();
            var pressed = fretted;
            var finger = 1;
            // A barre needs more than four fretted strings, at least two on the lowest fret, and
            // every string between its ends fretted. F major 1 3 3 2 1 1 barres strings 0 to 5
            // with finger 1, then fingers 2, 3 and 4 go on frets 2, 3 and 3.
            if (fretted.Count > 4 && onLowest.Count > 1
                && Enumerable.Range(onLowest.First(), onLowest.Last() - onLowest.First() + 1).All(i => frets[i] >= lowest))
            {
                descriptor.HasBarre = true;
                descriptor.BarreStart = onLowest.First();
                descriptor.BarreEnd = onLowest.Last();
                onLowest.ForEach(i => descriptor.Fingers[i] = 1);
                pressed = fretted.Where(i => frets[i] > lowest).ToList();
                finger = 2;
            }
            // The fingers in use are the pressed strings plus the barre finger; a shape needing
            // more than four is rejected.
            if (pressed.Count + finger - 1 > 4)
            {
                return null;
            }
            // Fingers rise with the fret, and with the string order within a fret.
            foreach (var i in pressed.OrderBy(i => frets[i]).ThenBy(i => i))
            {
                descriptor.Fingers[i] = finger++;
            }
            return descriptor;
        }

        // Tuning written as note names with octaves ("E2 A2 D3 G3 B3 E4"), one per string; a string with no
        // readable note is -1 (the tuning editor then answers "not enough notes").
        public static List<int> ParseTuningFromString(string text, int count)
        {
            var notes = new List<int>();
            foreach (var token in (text ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // E♯, B♯, C♭ and F♭ are added so tunings can use them. A token is a name
                // (case-sensitive) followed by an integer octave, and the longest matching name
                // wins.
                var match = Semitone.Values.Concat(new[] { Semitone.ESharp, Semitone.BSharp, Semitone.CFlat, Semitone.FFlat })
                    .SelectMany(s => new[] { s.NameShort, s.Name, NoteService.NoteName(s, Notation.English, true).Replace("♯", "#").Replace("♭", "b") }
                        .Select(n => new { Semitone = s, Name = n }))
                    .Where(m => token.StartsWith(m.Name, StringComparison.Ordinal) && int.TryParse(token.Substring(m.Name.Length), out _))
                    .OrderByDescending(m => m.Name.Length).FirstOrDefault();
                // Octave × 12 + natural + accidental: "E2" is 2 × 12 + 4 = 28, the standard low
                // string. "Cb4" is 47.
                notes.Add(match == null ? -1 : int.Parse(token.Substring(match.Name.Length)) * 12 + match.Semitone.Note + NoteService.AccidentalToOffset(match.Semitone.Accidental));
            }
            // Cut or padded to exactly count entries; each padded entry is -1.
            return notes.Take(count).Concat(Enumerable.Repeat(-1, Math.Max(0, count - notes.Count))).ToList();
        }

        // The first size strings; missing strings are added a fourth above the last (E2 when there is none).
        public static List<int> CutFormulaToSize(List<int> notes, int size)
        {
            var result = notes.Take(size).ToList();
            while (result.Count < size)
            {
                // 28 is E2; [28, 33] cut to size 4 gives 28, 33, 38, 43.
                result.Add(result.Count == 0 ? 28 : result[result.Count - 1] + 5);
            }
            return result;
        }
    }
}
