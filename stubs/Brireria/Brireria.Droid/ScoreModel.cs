// Stand-in for Brireria.Music.Model: a small working score model (staves of notes, rests, barlines, time signatures).
using System.Collections.Generic;
using Brireria.Controls.Primitives;
using Brireria.Music.Model.MajorAndMinor;

namespace Brireria.Music.Model
{
    // A note letter (Position 0..6 = C..B) with its alteration in semitones.
    public class Step
    {
        public Step(int position, int alter)
        {
            Position = position;
            Alter = alter;
        }

        public int Position { get; }

        public int Alter { get; }

        public int Semitone => (Pitch.LetterSemitones[Position] + Alter + 12) % 12;
    }

    public class Pitch
    {
        internal static readonly int[] LetterSemitones = { 0, 2, 4, 5, 7, 9, 11 };

        public Pitch(int position, int alter, int octave)
        {
            Position = position;
            Alter = alter;
            Octave = octave;
        }

        public static Pitch C4 => new Pitch(0, 0, 4);

        public int Position { get; }

        public int Alter { get; }

        public int Octave { get; }

        public int MidiPitch => (Octave + 1) * 12 + LetterSemitones[Position] + Alter;

        // Steps past B (7 and up) fall in the octaves above.
        public static Pitch FromPosition(int position, int alter, int octave)
        {
            var octaves = position >= 0 ? position / 7 : (position - 6) / 7;
            return new Pitch(position - 7 * octaves, alter, octave + octaves);
        }

        public static explicit operator Step(Pitch pitch)
        {
            return new Step(pitch.Position, pitch.Alter);
        }
    }

    // The note value, given as the power of two of its denominator (-1 breve, 0 whole, 2 quarter): Denominator 0.5, 1, 4.
    public class RhythmicDuration
    {
        public RhythmicDuration(int denominatorAsPowerOfTwo)
        {
            Denominator = System.Math.Pow(2, denominatorAsPowerOfTwo);
        }

        public static RhythmicDuration Whole => new RhythmicDuration(0);

        public static RhythmicDuration Quarter => new RhythmicDuration(2);

        public double Denominator { get; }
    }

    public enum VerticalDirection
    {
        Up,
        Down
    }

    public enum BarlineStyle
    {
        Regular
    }

    public enum TimeSignatureType
    {
        Numbers
    }

    public class Clef
    {
        private Clef(char sign, int line)
        {
            Sign = sign;
            Line = line;
        }

        public static Clef Treble { get; } = new Clef('G', 2);

        public static Clef Bass { get; } = new Clef('F', 4);

        public char Sign { get; }

        public int Line { get; }
    }

    public abstract class MusicalSymbol
    {
    }

    public class Note : MusicalSymbol
    {
        public Pitch Pitch { get; set; }

        public RhythmicDuration Duration { get; set; } = RhythmicDuration.Quarter;

        public VerticalDirection StemDirection { get; set; }

        public Color CustomColor { get; set; }

        // Set by MakeChord on every note after the first: drawn on the stem of the note before it.
        public bool IsChordElement { get; set; }

        public int MidiPitch => Pitch.MidiPitch;

        public static Note FromPitch(Pitch pitch)
        {
            return new Note { Pitch = pitch };
        }
    }

    public class Rest : MusicalSymbol
    {
        public Rest(RhythmicDuration duration)
        {
            Duration = duration;
        }

        public RhythmicDuration Duration { get; }
    }

    public class Barline : MusicalSymbol
    {
        public BarlineStyle Style { get; set; }
    }

    public class TimeSignature : MusicalSymbol
    {
        public TimeSignatureType Type { get; set; }

        public int Beats { get; set; }

        public int BeatType { get; set; }
    }

    public class PrintSuggestion : MusicalSymbol
    {
        public bool IsSystemBreak { get; set; }
    }

    public class Staff
    {
        public Clef Clef { get; set; }

        public MajorOrMinorScale Scale { get; set; }

        public List<MusicalSymbol> Elements { get; } = new List<MusicalSymbol>();

        public void Add(MusicalSymbol symbol)
        {
            Elements.Add(symbol);
        }

        public void AddRange(IEnumerable<MusicalSymbol> symbols)
        {
            Elements.AddRange(symbols);
        }

        public void AddNote(Pitch pitch, RhythmicDuration duration)
        {
            Add(new Note { Pitch = pitch, Duration = duration });
        }

        public void AddBarline(BarlineStyle style)
        {
            Add(new Barline { Style = style });
        }

        public void AddTimeSignature(TimeSignatureType type, int beats, int beatType)
        {
            Add(new TimeSignature { Type = type, Beats = beats, BeatType = beatType });
        }
    }

    public class Score
    {
        public List<Staff> Staves { get; } = new List<Staff>();

        public Staff FirstStaff => Staves[0];

        public static Score CreateOneStaffScore(Clef clef, MajorOrMinorScale scale)
        {
            var score = new Score();
            score.Staves.Add(new Staff { Clef = clef, Scale = scale });
            return score;
        }
    }
}

namespace Brireria.Music.Model.MajorAndMinor
{
    // Mode and the side of the circle of fifths that the key signature takes.
    public enum MajorAndMinorScaleFlags
    {
        MajorSharp = 0,
        MinorSharp = 1,
        MajorFlat = 2,
        MinorFlat = 3
    }

    public class MajorOrMinorScale
    {
        public MajorOrMinorScale(Step tonic, MajorAndMinorScaleFlags flags)
        {
            Tonic = tonic;
            Flags = flags;
        }

        public Step Tonic { get; }

        public MajorAndMinorScaleFlags Flags { get; }

        public bool IsMinor => ((int)Flags & 1) != 0;
    }

    public static class MajorScale
    {
        public static MajorOrMinorScale C => new MajorOrMinorScale(new Step(0, 0), MajorAndMinorScaleFlags.MajorSharp);
    }
}
