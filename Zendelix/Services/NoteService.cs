using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Extensions;

namespace Zendelix.Services
{
    public static class NoteService
    {
        // Semitone values of the natural notes C D E F G A B.
        internal static readonly int[] NaturalValues = { 0, 2, 4, 5, 7, 9, 11 };

        private static readonly Dictionary<Notation, string[]> _names = new Dictionary<Notation, string[]>
        {
            { Notation.English, new[] { "C", "D", "E", "F", "G", "A", "B" } },
            { Notation.Italian, new[] { "Do", "Re", "Mi", "Fa", "Sol", "La", "Si" } },
            { Notation.German, new[] { "C", "D", "E", "F", "G", "A", "H" } },
            { Notation.French, new[] { "Do", "Ré", "Mi", "Fa", "Sol", "La", "Si" } },
            { Notation.Russian, new[] { "До", "Ре", "Ми", "Фа", "Соль", "Ля", "Си" } },
            { Notation.Japanese, new[] { "ハ", "ニ", "ホ", "ヘ", "ト", "イ", "ロ" } },
            { Notation.Korean, new[] { "다", "라", "마", "바", "사", "가", "나" } },
            { Notation.ChineseNumbers, new[] { "1", "2", "3", "4", "5", "6", "7" } },
            { Notation.Numbers, new[] { "1", "2", "3", "4", "5", "6", "7" } }
        };

        // The notation that Semitone.Name uses; the app sets it with its own setting.
        public static Notation Notation { get; set; }

        internal static int Mod(int value, int m)
        {
            // Never negative for positive m: Mod(-1, 12) is 11, where % gives -1.
            return (value % m + m) % m;
        }

        internal static int Div(int value, int m)
        {
            // Rounds down: Div(-1, 12) is -1, so pitch -1 is B of the octave below.
            return (value - Mod(value, m)) / m;
        }

        public static int AccidentalToOffset(AccidentalType? accidental)
        {
            // The enum's numeric value is the semitone offset; null is natural.
            return accidental.HasValue ? (int)accidental.Value : 0;
        }

        internal static AccidentalType? OffsetToAccidental(int offset)
        {
            return offset == 0 ? (AccidentalType?)null : (AccidentalType)offset;
        }

        // Semitones of an interval (or of a staff step with accidental counted from C).
        internal static int ToSemitones(AccidentalPosition interval)
        {
            // "b7" (step 6, flat) is 11 - 1 = 10; "#11" (step 10) is 5 + 12 + 1 = 18.
            return NaturalValues[Mod(interval.Position, 7)] + 12 * Div(interval.Position, 7) + AccidentalToOffset(interval.Accidental);
        }

        // A degree as in chord and scale formulas: "b3" is a minor third, "#11" an augmented eleventh.
        internal static AccidentalPosition[] ParseDegrees(string formula)
        {
            return formula.Split(' ').Select(token =>
            {
                // "bb7" gives digits 7 and offset -2. Degrees are split on single spaces; an empty
                // token fails int.Parse.
                var digits = token.TrimStart('b', '#');
                var offset = token.Count(c => c == '#') - token.Count(c => c == 'b');
                return new AccidentalPosition(int.Parse(digits) - 1, OffsetToAccidental(offset));
            }).ToArray();
        }

        // The note on a staff step (from C0) that sounds the pitch (semitones from C0); respelled if the step needs more than a double accidental.
        internal static AccidentalPosition Spell(int position, int pitch)
        {
            // How far the pitch lies from the natural note on that step.
            var diff = pitch - (NaturalValues[Mod(position, 7)] + 12 * Div(position, 7));
            // Up to a double sharp or flat stays on the requested step.
            if (Math.Abs(diff) <= 2)
            {
                return new AccidentalPosition(position, OffsetToAccidental(diff));
            }
            var note = Semitone.ParseNote(pitch, diff > 0 ? AccidentalType.Sharp : AccidentalType.Flat);
            // Otherwise the pitch is respelled with a sharp above or a flat below. The octave
            // comes from the natural's own pitch, so C♭ of pitch 11 sits on the C of octave 1.
            return new AccidentalPosition(Div(pitch - AccidentalToOffset(note.Accidental), 12) * 7 + note.Letter, note.Accidental);
        }

        // The degrees of a formula spelled on a root: staff steps counted from C below the root.
        internal static AccidentalPosition[] SpellDegrees(Semitone root, IEnumerable<AccidentalPosition> degrees)
        {
            // The root pitch can leave 0 to 11 (C♭ is -1), which keeps the spelled octave right.
            // Root D with b3 spells step 3 at pitch 5: F natural.
            var rootPitch = root.Note + AccidentalToOffset(root.Accidental);
            return degrees.Select(d => Spell(root.Letter + d.Position, rootPitch + ToSemitones(d))).ToArray();
        }

        // Minor second to octave.
        public static List<AccidentalPosition> ListIntervals()
        {
            // "8" is step 7, the octave.
            return ParseDegrees("b2 2 b3 3 4 #4 5 b6 6 b7 7 8").ToList();
        }

        // "m3", "P5", "A4", "d7" ...
        public static string ToIntervalName(AccidentalPosition interval)
        {
            var offset = AccidentalToOffset(interval.Accidental);
            var step = Mod(interval.Position, 7);
            // Unisons, fourths, fifths and their compounds are perfect.
            var perfect = step == 0 || step == 3 || step == 4;
            string quality;
            if (offset == 0)
            {
                quality = perfect ? "P" : "M";
            }
            else if (offset > 0)
            {
                quality = new string('A', offset);
            }
            else
            {
                // A lowered perfect interval is diminished. An imperfect one lowered once is minor
                // and twice diminished: b3 is m3, bb7 is d7.
                quality = perfect ? new string('d', -offset) : offset == -1 ? "m" : new string('d', -offset - 1);
            }
            // Numbers are one-based and compounds keep theirs: #11 is "A11".
            return quality + (interval.Position + 1);
        }

        // The played notes that are wrong: not in the formula, or more often than in it. With ignoreOctave
        // notes match in any octave, else the lowest played octave is laid on the formula's lowest octave.
        public static List<Semitone> MatchFormulas(int[] correctNotes, int[] selectedNotes, AccidentalType? accidental, bool ignoreOctave)
        {
            // Wrong notes are spelled with flats when the key's accidental is a flat, else with
            // sharps.
            var spelling = AccidentalToOffset(accidental) < 0 ? AccidentalType.Flat : AccidentalType.Sharp;
            // Octaves between the lowest played and the lowest correct note; playing from 60
            // against a formula from 48 shifts by 12.
            var shift = selectedNotes.Length == 0 || correctNotes.Length == 0 ? 0 : 12 * (Div(selectedNotes.Min(), 12) - Div(correctNotes.Min(), 12));
            var left = correctNotes.Select(n => ignoreOctave ? Mod(n, 12) : n).ToList();
            var wrong = new List<Semitone>();
            foreach (var note in selectedNotes)
            {
                // Each correct note is used up once, so a note played twice but written once is
                // wrong the second time.
                if (!left.Remove(ignoreOctave ? Mod(note, 12) : note - shift))
                {
                    wrong.Add(Semitone.ParseNote(note, spelling));
                }
            }
            return wrong;
        }

        public static string[] indexesToNoteNames(int[] formula)
        {
            return formula.Select(n => Semitone.ParseNote(n, AccidentalType.Sharp).Name).ToArray();
        }

        public static string PrepareNotationExample(Notation notation)
        {
            return string.Join(" ", NaturalValues.Select(n => NoteName(new Semitone(n, null), notation, false)));
        }

        // "E2 A2 D3 G3 B3 E4"
        public static string ToNotesAndOctavesString(IEnumerable<int> notes)
        {
            return string.Join(" ", notes.Select(n => n.GetNoteString()));
        }

        internal static string NoteName(Semitone semitone, Notation notation, bool shortName)
        {
            var letter = semitone.Letter;
            var offset = AccidentalToOffset(semitone.Accidental);
            var name = _names[notation][letter];
            // Empty for a natural.
            var symbol = offset > 0 ? new string('♯', offset) : new string('♭', -offset);
            switch (notation)
            {
                case Notation.German:
                    // Sharps add "is" (Fis, Fisis). B flat is "B"; E and A add only "s" (Es, As);
                    // other flats add "es", and B double flat is "Heses".
                    if (offset >= 0) return name + string.Concat(Enumerable.Repeat("is", offset));
                    if (letter == 6 && offset == -1) return "B";
                    return letter == 2 || letter == 5
                        ? name + "s" + string.Concat(Enumerable.Repeat("es", -offset - 1))
                        : name + string.Concat(Enumerable.Repeat("es", -offset));
                case Notation.Japanese:
                    // Short names use ♯ and ♭; long names put a sharp or flat word before the
                    // letter, doubled words for double accidentals.
                    if (shortName) return name + symbol;
                    return (offset > 1 ? "重嬰" : offset > 0 ? "嬰" : offset < -1 ? "重変" : offset < 0 ? "変" : "") + name;
                case Notation.Korean:
                    if (shortName) return name + symbol;
                    return (offset > 1 ? "겹올림" : offset > 0 ? "올림" : offset < -1 ? "겹내림" : offset < 0 ? "내림" : "") + name;
                case Notation.ChineseNumbers:
                    // Only this numeric notation puts the accidental before the digit (♯4);
                    // Numbers puts it after (4♯).
                    return symbol + name;
                default:
                    return name + symbol;
            }
        }
    }
}
