using System.Linq;
using Zendelix.Services;

namespace Zendelix.Services.Scales
{
    // A scale spelled on a note (FormattedWithNote).
    public class Scale
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public Semitone FormattedWithNote { get; set; }

        // The spelled notes, rising from the root.
        public Semitone[] Formula { get; set; }

        // The notes as semitones from C, rising from the root.
        public int[] FormulaAsInts { get; set; }

        public bool IsDescending { get; set; }

        public string FormulaAsJSON => "[" + string.Join(",", FormulaAsInts) + "]";

        internal AccidentalPosition[] Degrees { get; set; }

        // The sharps or flats of the scale in key-signature order (F C G D A E B, flats the other way).
        public AccidentalPosition[] GetAccidentals()
        {
            // Letter steps (C=0 ... B=6) in sharp order: F C G D A E B.
            var sharpOrder = new[] { 3, 0, 4, 1, 5, 2, 6 };
            // Natural notes are left out. Sharps sort by their sharp index; flats sort by 6 minus
            // it, so B-flat comes first and E-flat second.
            return Formula.Where(n => n.Accidental.HasValue)
                .Select(n => n.ToAccidentalPosition()).Distinct()
                .OrderBy(a => NoteService.AccidentalToOffset(a.Accidental) > 0 ? System.Array.IndexOf(sharpOrder, a.Position) : 6 - System.Array.IndexOf(sharpOrder, a.Position))
                .ToArray();
        }
    }
}
