/*
 * Builds the scale catalogue once from a text table, splitting each row on ';' into id, name and a
 * degree formula parsed by NoteService. Format re-spells a scale on a root as a new Scale carrying
 * the same id, name and degrees, so the stored C-based scales stay unchanged. Weight scores a
 * spelling by its accidentals, and ScaleSemitones and ListAllScalesForScale use it to pick or
 * filter roots.
 */
using System.Collections.Generic;
using System.Linq;
using Zendelix.Services.Scales;

namespace Zendelix.Services
{
    public class ScaleService
    {
        public enum ScaleStaffMode
        {
            Major,
            Minor
        }

        // id; name; degrees from the root.
        private static readonly string[] _table =
        {
            "1; Major; 1 2 3 4 5 6 7",
            "2; Natural Minor; 1 2 b3 4 5 b6 b7",
            "3; Harmonic Minor; 1 2 b3 4 5 b6 7",
            "4; Melodic Minor; 1 2 b3 4 5 6 7",
            "5; Dorian; 1 2 b3 4 5 6 b7",
            "6; Phrygian; 1 b2 b3 4 5 b6 b7",
            "7; Lydian; 1 2 3 #4 5 6 7",
            "8; Mixolydian; 1 2 3 4 5 6 b7",
            "9; Locrian; 1 b2 b3 4 b5 b6 b7",
            "10; Major Pentatonic; 1 2 3 5 6",
            "11; Minor Pentatonic; 1 b3 4 5 b7",
            "12; Blues; 1 b3 4 #4 5 b7",
            "13; Whole Tone; 1 2 3 #4 #5 #6",
            "14; Harmonic Major; 1 2 3 4 5 b6 7",
            "15; Phrygian Dominant; 1 b2 3 4 5 b6 b7",
            "16; Hungarian Minor; 1 2 b3 #4 5 b6 7",
            "17; Diminished (Whole-Half); 1 2 b3 4 b5 b6 6 7",
            "18; Diminished (Half-Whole); 1 b2 #2 3 #4 5 6 b7"
        };

        private static readonly List<Scale> _scales = _table.Select(row =>
        {
            var cells = row.Split(';').Select(c => c.Trim()).ToArray();
            return Format(new Scale { Id = int.Parse(cells[0]), Name = cells[1], Degrees = NoteService.ParseDegrees(cells[2]) }, Semitone.C);
        }).ToList();

        // Every scale, spelled on C.
        public IEnumerable<Scale> Scales => _scales;

        public Scale Major => FindById(1);

        public Scale NaturalMinor => FindById(2);

        public Scale FindById(int id)
        {
            // Returns null for an id not in the table.
            return _scales.FirstOrDefault(s => s.Id == id);
        }

        public Scale FormatScale(Scale scale, Semitone root)
        {
            return Format(scale, root);
        }

        public Scale FormatScaleById(int id, Semitone root)
        {
            return Format(FindById(id), root);
        }

        // The twelve roots (C to B) spelled so that the scale on each needs the fewest accidentals.
        public Semitone[] ScaleSemitones(int id)
        {
            var scale = FindById(id);
            // For each value 0 to 11 the candidates are the spellings in Semitone.Values with that
            // value, and the one whose scale has the smallest Weight sum wins. For the major scale
            // at 1, C-sharp major costs 7 and D-flat major 5, so D-flat is chosen; at 6, F-sharp
            // and G-flat major both cost 6 and the stable OrderBy keeps F-sharp, which is listed
            // first.
            return Enumerable.Range(0, 12)
                .Select(v => Semitone.Values.Where(s => s.Value == v)
                    .OrderBy(s => Format(scale, s).Formula.Sum(n => Weight(n.Accidental))).First())
                .ToArray();
        }

        // The keys of the key-signature game: every root in Semitone.Values whose major (or natural minor) scale needs no double accidental.
        public Dictionary<Semitone, Scale> ListAllScalesForScale(ScaleStaffMode mode)
        {
            var scale = mode == ScaleStaffMode.Major ? Major : NaturalMinor;
            // Weight 4 marks a double accidental, so D-sharp major, which needs F-double-sharp and
            // C-double-sharp, is left out. The roots in Semitone.Values are all distinct, so
            // ToDictionary meets no duplicate key.
            return Semitone.Values.Select(s => Format(scale, s))
                .Where(s => s.Formula.All(n => Weight(n.Accidental) <= 1))
                .ToDictionary(s => s.FormattedWithNote, s => s);
        }

        // The scale's notes on the staff: steps counted from C below the root, with accidentals.
        public AccidentalPosition[] ToNotesOnStaff(Scale scale)
        {
            // On A (step 5) the degree 3 lands on step 7, and pitch 9 + 4 = 13 is spelled as
            // C-sharp on that step, one octave above the C below A.
            return NoteService.SpellDegrees(scale.FormattedWithNote, scale.Degrees);
        }

        private static int Weight(AccidentalType? accidental)
        {
            // Squaring makes one double accidental (offset ±2, weight 4) cost more than three
            // single ones.
            var offset = NoteService.AccidentalToOffset(accidental);
            return offset * offset;
        }

        private static Scale Format(Scale scale, Semitone root)
        {
            // Formula drops the octave from each spelled step; FormulaAsInts adds each degree's
            // semitones to root.Value without wrapping, so G major gives 7 9 11 12 14 16 18.
            return new Scale
            {
                Id = scale.Id,
                Name = scale.Name,
                Degrees = scale.Degrees,
                FormattedWithNote = root,
                Formula = NoteService.SpellDegrees(root, scale.Degrees).Select(n => SemitoneOctave.FromPosition(n).Semitone).ToArray(),
                FormulaAsInts = scale.Degrees.Select(d => root.Value + NoteService.ToSemitones(d)).ToArray()
            };
        }
    }
}
