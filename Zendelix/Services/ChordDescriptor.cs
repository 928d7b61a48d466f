using System.Linq;
using Zendelix.Sequencer;

namespace Zendelix.Services
{
    // A kind of chord (major, minor seventh ...): its degrees from the root and its names.
    public class ChordDescriptor
    {
        public ChordDescriptor(int id, string degrees, string[] longNames, string[] shortNames)
        {
            Id = id;
            Degrees = NoteService.ParseDegrees(degrees);
            // Worked once from the degrees: "1 b3 5 b7" gives 0, 3, 7, 10.
            Formula = Degrees.Select(NoteService.ToSemitones).ToArray();
            LongNames = longNames;
            ShortNames = shortNames;
        }

        public int Id { get; private set; }

        // Semitones from the root.
        public int[] Formula { get; private set; }

        public string[] LongNames { get; private set; }

        public string[] ShortNames { get; private set; }

        public string LongName => LongNames[0];

        /// <summary>
        /// Major's first short name is empty, so its shown short name adds nothing to the root
        /// ("C").
        /// </summary>
        public string ShortName => ShortNames[0];

        /// <summary>
        /// Empty short names are skipped so the list has no blank entry.
        /// </summary>
        public string AllNames => string.Join(", ", LongNames.Concat(ShortNames.Where(n => n.Length > 0)));

        // Set on the descriptors that a search by name returns.
        public Semitone Root { get; set; }

        internal AccidentalPosition[] Degrees { get; private set; }

        // The chord's notes as semitones from C, rising from the root.
        public int[] ToFormula(Semitone root)
        {
            return Formula.Select(n => root.Value + n).ToArray();
        }

        public EventChord ToEventChord(Semitone root, int? octave = null, int? inversion = 0)
        {
            // A null octave counts as 0; C major in octave 4 is 48, 52, 55.
            var formula = ToFormula(root).Select(n => n + 12 * (octave ?? 0)).ToList();
            for (var i = 0; i < (inversion ?? 0); i++)
            {
                // Each inversion lifts the lowest note an octave: C E G with inversion 1 is E G
                // C+12. More inversions than notes go round again, an octave higher.
                formula.Add(formula[0] + 12);
                formula.RemoveAt(0);
            }
            return new EventChord { Id = Id, Root = root, Formula = formula.ToArray(), Inversion = inversion ?? 0 };
        }

        internal ChordDescriptor WithRoot(Semitone root)
        {
            // Shallow copy: Formula, Degrees and the name arrays stay shared with the table's
            // descriptor, so changing them changes every copy.
            var copy = (ChordDescriptor)MemberwiseClone();
            copy.Root = root;
            return copy;
        }
    }

    // A chord: a descriptor on a root, in an octave when drawn on the staff.
    public class Chord
    {
        public Chord(ChordDescriptor descriptor, Semitone root)
        {
            Descriptor = descriptor;
            Root = root;
        }

        public ChordDescriptor Descriptor { get; set; }

        public Semitone Root { get; set; }

        public int? Octave { get; set; }

        public int[] Formula => Descriptor.ToFormula(Root);
    }
}
