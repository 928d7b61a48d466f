/*
 * Models a spelled note as a natural note's semitone number plus an optional accidental, so
 * spellings that sound alike, such as C-sharp and D-flat, stay different values. Names come from
 * NoteService under its current notation, and ParseNote turns any note number back into a
 * spelling. The static notes are built anew on every read, so comparisons go through Equals, which
 * checks Note and Accidental.
 */
using System;

namespace Zendelix.Services
{
    // A named note: the natural note (its semitone value: C=0, D=2 ... B=11) and an accidental.
    public class Semitone
    {
        /// <summary>
        /// Leaves Note 0 and no accidental, which is natural C.
        /// </summary>
        public Semitone()
        {
        }

        public Semitone(int note, AccidentalType? accidental)
        {
            Note = note;
            Accidental = accidental;
        }

        public int Note { get; set; }

        public AccidentalType? Accidental { get; set; }

        // Semitones from the C of the natural note's octave: C-flat is -1, B-sharp 12.
        public int Value => Note + NoteService.AccidentalToOffset(Accidental);

        /// <summary>
        /// Reads the static NoteService.Notation on each call, so the same note is named
        /// differently once that setting changes.
        /// </summary>
        public string Name => NoteService.NoteName(this, NoteService.Notation, false);

        /// <summary>
        /// Differs from Name only in Japanese and Korean, where the accidental is a ♯ or ♭ sign
        /// instead of a word before the name.
        /// </summary>
        public string NameShort => NoteService.NoteName(this, NoteService.Notation, true);

        // Staff step of the natural note, C=0 ... B=6.
        internal int Letter => Math.Max(0, Array.IndexOf(NoteService.NaturalValues, Note));

        public static Semitone C => new Semitone(0, null);
        public static Semitone D => new Semitone(2, null);
        public static Semitone E => new Semitone(4, null);
        public static Semitone F => new Semitone(5, null);
        public static Semitone G => new Semitone(7, null);
        public static Semitone A => new Semitone(9, null);
        public static Semitone B => new Semitone(11, null);
        public static Semitone CSharp => new Semitone(0, AccidentalType.Sharp);
        public static Semitone DSharp => new Semitone(2, AccidentalType.Sharp);
        public static Semitone ESharp => new Semitone(4, AccidentalType.Sharp);
        public static Semitone FSharp => new Semitone(5, AccidentalType.Sharp);
        public static Semitone GSharp => new Semitone(7, AccidentalType.Sharp);
        public static Semitone ASharp => new Semitone(9, AccidentalType.Sharp);
        public static Semitone BSharp => new Semitone(11, AccidentalType.Sharp);
        public static Semitone CFlat => new Semitone(0, AccidentalType.Flat);
        public static Semitone DFlat => new Semitone(2, AccidentalType.Flat);
        public static Semitone EFlat => new Semitone(4, AccidentalType.Flat);
        public static Semitone FFlat => new Semitone(5, AccidentalType.Flat);
        public static Semitone GFlat => new Semitone(7, AccidentalType.Flat);
        public static Semitone AFlat => new Semitone(9, AccidentalType.Flat);
        public static Semitone BFlat => new Semitone(11, AccidentalType.Flat);

        // The notes a game asks for: the naturals and the black keys spelled both ways.
        public static Semitone[] Values => new[] { C, CSharp, DFlat, D, DSharp, EFlat, E, F, FSharp, GFlat, G, GSharp, AFlat, A, ASharp, BFlat, B };

        /// <summary>
        /// One spelling for each value 0 to 11, black keys as sharps.
        /// </summary>
        public static Semitone[] NotesWithSharps => new[] { C, CSharp, D, DSharp, E, F, FSharp, G, GSharp, A, ASharp, B };

        // The note with the given number (any octave), black keys spelled with the given accidental.
        public static Semitone ParseNote(int note, AccidentalType accidental)
        {
            // Mod keeps negative numbers in range: -1 becomes 11, which is B.
            var value = NoteService.Mod(note, 12);
            if (Array.IndexOf(NoteService.NaturalValues, value) >= 0)
            {
                return new Semitone(value, null);
            }
            // A black key is spelled from a neighbouring natural: 61 gives value 1, which becomes
            // D-flat (2 with Flat) for a Flat or DoubleFlat request and C-sharp (0 with Sharp) for
            // anything else.
            return accidental == AccidentalType.Flat || accidental == AccidentalType.DoubleFlat
                ? new Semitone(value + 1, AccidentalType.Flat)
                : new Semitone(value - 1, AccidentalType.Sharp);
        }

        public int ToInt()
        {
            // Wraps the value into 0 to 11, so B-sharp gives 0 and C-flat 11.
            return NoteService.Mod(Value, 12);
        }

        public AccidentalPosition ToAccidentalPosition()
        {
            return new AccidentalPosition(Letter, Accidental);
        }

        public override bool Equals(object obj)
        {
            // Spelling counts: C-sharp and D-flat are unequal though their Value is the same.
            return obj is Semitone other && other.Note == Note && other.Accidental == Accidental;
        }

        public override int GetHashCode()
        {
            // Notes equal under Equals share Note and Accidental and so hash alike, which
            // ScaleService relies on when it keys a dictionary by root.
            return Note * 8 + NoteService.AccidentalToOffset(Accidental);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
