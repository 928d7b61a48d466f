namespace Zendelix.Services
{
    // The value is the accidental's offset in semitones.
    public enum AccidentalType
    {
        DoubleFlat = -2,
        Flat = -1,
        Sharp = 1,
        DoubleSharp = 2
    }

    // A staff step (C=0, D=1 ... the next C=7) with an accidental. As an interval it is the note above C
    // that makes the interval: Position 2 + Flat is a minor third, Position 7 an octave.
    public class AccidentalPosition
    {
        /// <summary>
        /// Leaves Position at 0 and Accidental null.
        /// </summary>
        public AccidentalPosition()
        {
        }

        public AccidentalPosition(int position, AccidentalType? accidental)
        {
            Position = position;
            Accidental = accidental;
        }

        public int Position { get; set; }

        public AccidentalType? Accidental { get; set; }

        public override bool Equals(object obj)
        {
            // A null Accidental never equals a set one.
            return obj is AccidentalPosition other && other.Position == Position && other.Accidental == Accidental;
        }

        public override int GetHashCode()
        {
            // Reads only the fields Equals compares, so equal instances always hash alike.
            return Position * 8 + NoteService.AccidentalToOffset(Accidental);
        }
    }
}
