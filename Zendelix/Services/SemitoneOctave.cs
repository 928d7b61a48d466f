namespace Zendelix.Services
{
    // A note in an octave (the octave of its natural note, as in C4, B#3).
    public class SemitoneOctave
    {
        public SemitoneOctave()
        {
        }

        public SemitoneOctave(Semitone semitone, int octave)
        {
            Semitone = semitone;
            Octave = octave;
        }

        public Semitone Semitone { get; set; }

        public int Octave { get; set; }

        // Staff step counted from C0.
        internal int Position => Octave * 7 + Semitone.Letter;

        // Semitones counted from C0.
        internal int Pitch => Octave * 12 + Semitone.Note + NoteService.AccidentalToOffset(Semitone.Accidental);

        // The note an interval above this one, spelled on the interval's staff step.
        public SemitoneOctave Add(AccidentalPosition interval)
        {
            // The staff step and the pitch are added separately. Spell picks the accidental that
            // joins them.
            return FromPosition(NoteService.Spell(Position + interval.Position, Pitch + NoteService.ToSemitones(interval)));
        }

        // Same sounding note, whatever the spelling.
        public bool NoteAndOctaveEquals(SemitoneOctave other)
        {
            // B#3 and C4 both have Pitch 48. C0 counts as 0, so Pitch is the MIDI number minus 12.
            return other != null && other.Pitch == Pitch;
        }

        internal static SemitoneOctave FromPosition(AccidentalPosition position)
        {
            // Position 30 gives E (step 2) in octave 4.
            var note = new Semitone(NoteService.NaturalValues[NoteService.Mod(position.Position, 7)], position.Accidental);
            return new SemitoneOctave(note, NoteService.Div(position.Position, 7));
        }

        public override bool Equals(object obj)
        {
            // Equals(object, object) makes two null Semitones match.
            return obj is SemitoneOctave other && other.Octave == Octave && Equals(other.Semitone, Semitone);
        }

        public override int GetHashCode()
        {
            return Octave * 100 + (Semitone?.GetHashCode() ?? 0);
        }

        public override string ToString()
        {
            return Semitone?.Name + Octave;
        }
    }
}
