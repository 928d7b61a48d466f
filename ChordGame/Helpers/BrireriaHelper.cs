/*
 * Converts the game's musical data into single-staff Score objects from the Brireria controls
 * library: note lists, marathon notes, chords, key signatures, scales and single symbols. Each
 * method creates a score with a treble or bass clef, builds Note objects from staff positions and
 * accidentals through NoteService.AccidentalToOffset, appends them to the first staff and ends
 * with a regular barline. The chord and scale conversions resolve ChordService and ScaleService
 * from the shared Container, so those services must be registered before those methods are called.
 * Quarter-note stem directions come from the shared StemDirection rule.
 */
using ChordGame.Models;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using Brireria.Controls.Extensions;
using Brireria.Controls.Model;
using Brireria.Controls.Primitives;
using Brireria.Music.Model;
using Brireria.Music.Model.MajorAndMinor;
using System;
using System.Linq;
using Zendelix.Services.Scales;

namespace ChordGame.Helpers
{
    public static class BrireriaHelper
    {
        /// <summary>
        /// Every note becomes a quarter note in C major with no time signature, and the whole
        /// sequence is placed in one bar closed by a single barline. An empty array gives a staff
        /// holding only that barline.
        /// </summary>
        public static Score NotesToScore(SemitoneOctave[] notes, bool isBass)
        {
            var score = Score.CreateOneStaffScore(
                                                 clef: isBass ? Clef.Bass : Clef.Treble,
                                                 scale: MajorScale.C);

            var listOfNotes = new System.Collections.Generic.List<Note>();
            for (var i = 0; i < notes.Length; i++)
            {
                var n = notes[i];
                // The semitone is split into a staff position and an accidental, and the
                // accidental becomes a pitch offset, so the spelling shown on the staff is decided
                // by ToAccidentalPosition.
                var ap = n.Semitone.ToAccidentalPosition();

                var note = Note.FromPitch(Pitch.FromPosition(ap.Position, NoteService.AccidentalToOffset(ap.Accidental), n.Octave));
                note.Duration = RhythmicDuration.Quarter;
                note.StemDirection = StemDirection(note.MidiPitch, isBass);
                listOfNotes.Add(note);
            }
            score.FirstStaff.AddRange(listOfNotes.ToArray());
            score.FirstStaff.AddBarline(BarlineStyle.Regular);
            return score;
        }

        /// <summary>
        /// Works like NotesToScore, but adds a 4/4 time signature, colours notes flagged as correct
        /// opaque green, and splits longer sequences into bars of four on two systems.
        /// </summary>
        public static Score MarathonNotesToScore(MarathonNote[] notes, bool isBass)
        {
            var score = Score.CreateOneStaffScore(
                                                 clef: isBass ? Clef.Bass : Clef.Treble,
                                                 scale: MajorScale.C);
            score.FirstStaff.AddTimeSignature(TimeSignatureType.Numbers, 4, 4);

            var listOfNotes = new System.Collections.Generic.List<Note>();
            for (var i = 0; i < notes.Length; i++)
            {
                var n = notes[i];
                var sn = n.SemitoneOctave;
                var ap = sn.Semitone.ToAccidentalPosition();

                var note = Note.FromPitch(Pitch.FromPosition(ap.Position, NoteService.AccidentalToOffset(ap.Accidental), sn.Octave));
                note.Duration = RhythmicDuration.Quarter;
                note.StemDirection = StemDirection(note.MidiPitch, isBass);
                if (n.Correct)
                {
                    note.CustomColor = new Color(0, 180, 0, 255);
                }
                listOfNotes.Add(note);
            }

            // Four or fewer notes fit in a single bar on one system.
            if (listOfNotes.Count <= 4)
            {
                score.FirstStaff.AddRange(listOfNotes);
                score.FirstStaff.AddBarline(BarlineStyle.Regular);
            }
            else
            {
                // An odd count gives the extra note to the first half. For 9 notes, 9 / 2 + 9 % 2
                // = 4 + 1 = 5 go first and 4 go second, so the first system holds a bar of 4 and a
                // bar of 1.
                var firstHalfCount = listOfNotes.Count / 2 + listOfNotes.Count % 2;
                var firstHalf = listOfNotes.GetRange(0, firstHalfCount);
                var secondHalf = listOfNotes.GetRange(firstHalfCount, listOfNotes.Count - firstHalfCount);

                //add the first half in bars of 4 on the first system
                for (var i = 0; i * 4 < firstHalf.Count; i++)
                {
                    // Skip and Take cut the half into groups of at most four, so only the last bar
                    // of each half can be short.
                    score.FirstStaff.AddRange(firstHalf.Skip(i * 4).Take(4).ToArray());
                    score.FirstStaff.AddBarline(BarlineStyle.Regular);
                }

                // The system break pushes the second half onto a new line, and the 4/4 signature
                // is written again at the start of that line.
                score.FirstStaff.Add(new PrintSuggestion { IsSystemBreak = true });
                score.FirstStaff.AddTimeSignature(TimeSignatureType.Numbers, 4, 4);

                //Add the second half on the second system
                for (var i = 0; i * 4 < secondHalf.Count; i++)
                {
                    score.FirstStaff.AddRange(secondHalf.Skip(i * 4).Take(4).ToArray());
                    score.FirstStaff.AddBarline(BarlineStyle.Regular);
                }
            }

            return score;
        }

        /// <summary>
        /// Chord tones are turned into whole notes and stacked into one chord by MakeChord. Every
        /// tone uses the same octave number, which is chord.Octave or 4 when that is null.
        /// </summary>
        public static Score ChordToScore(Chord chord, bool isBass)
        {
            var score = Score.CreateOneStaffScore(
                                                 clef: isBass ? Clef.Bass : Clef.Treble,
                                                 scale: MajorScale.C);

            var listOfNotes = new System.Collections.Generic.List<Note>();
            foreach (var n in Container.Instance.Resolve<ChordService>().ToNotes(chord.Descriptor, chord.Root, null, null))
            {
                var note = Note.FromPitch(Pitch.FromPosition(n.Position, NoteService.AccidentalToOffset(n.Accidental), chord.Octave ?? 4));
                note.Duration = RhythmicDuration.Whole;
                listOfNotes.Add(note);
            }

            score.FirstStaff.AddRange(listOfNotes.ToArray().MakeChord());
            score.FirstStaff.AddBarline(BarlineStyle.Regular);
            return score;
        }

        /// <summary>
        /// Produces a staff that carries only a clef and key signature, with no notes. The key note
        /// takes its letter from the scale's FormattedWithNote and its octave from the clef, 2 for
        /// bass and 4 for treble.
        /// </summary>
        public static Score KeySignatureToScore(Scale scale, bool isBass, bool isMajor)
        {
            var ap = scale.FormattedWithNote.ToAccidentalPosition();

            var keyNote = Note.FromPitch(Pitch.FromPosition(
                                            ap.Position,
                                            NoteService.AccidentalToOffset(ap.Accidental),
                                            isBass ? 2 : 4));
            // The flag set depends on the sum of the scale's accidental offsets: a negative sum
            // picks the flat variants, while zero or above picks the sharp ones, so a scale with
            // no accidentals gets the sharp flags.
            var score = Score.CreateOneStaffScore(
                                                 clef: isBass ? Clef.Bass : Clef.Treble,
                                                 scale: new MajorOrMinorScale(
                                                     (Step)keyNote.Pitch,
                                                     scale.GetAccidentals().Sum(t => NoteService.AccidentalToOffset(t.Accidental)) < 0 ?
                                                         isMajor ? MajorAndMinorScaleFlags.MajorFlat : MajorAndMinorScaleFlags.MinorFlat :
                                                         isMajor ? MajorAndMinorScaleFlags.MajorSharp : MajorAndMinorScaleFlags.MinorSharp
                                                     )
                    );
            score.FirstStaff.AddBarline(BarlineStyle.Regular);
            return score;
        }

        /// <summary>
        /// Every scale note is placed in the same octave, 2 for bass and 4 for treble, whatever its
        /// place in the scale, and is written as a quarter note in one bar.
        /// </summary>
        public static Score ScaleToScore(Scale scale, bool isBass)
        {
            var score = Score.CreateOneStaffScore(
                           clef: isBass ? Clef.Bass : Clef.Treble,
                           scale: MajorScale.C);
            var ss = Container.Instance.Resolve<ScaleService>();
            var scaleNotes = ss.ToNotesOnStaff(scale);

            var listOfNotes = new System.Collections.Generic.List<Note>();
            for (var i = 0; i < scaleNotes.Length; i++)
            {
                var n = scaleNotes[i];
                var note = Note.FromPitch(
                    Pitch.FromPosition(
                        n.Position,
                        NoteService.AccidentalToOffset(n.Accidental),
                        isBass ? 2 : 4));
                note.Duration = RhythmicDuration.Quarter;
                note.StemDirection = StemDirection(note.MidiPitch, isBass);
                listOfNotes.Add(note);
            }
            score.FirstStaff.AddRange(listOfNotes.ToArray());
            score.FirstStaff.AddBarline(BarlineStyle.Regular);
            return score;
        }

        /// <summary>
        /// A note symbol is drawn as C4 and a rest as a rest, each with the symbol's own duration.
        /// Any other symbol type adds nothing, leaving just the clef and barline.
        /// </summary>
        public static Score SymbolToScore(SymbolInfo symbol, bool isBass)
        {
            var score = Score.CreateOneStaffScore(
                                                 clef: isBass ? Clef.Bass : Clef.Treble,
                                                 scale: MajorScale.C);

            switch (symbol.Type)
            {
                case SymbolType.Note: score.FirstStaff.AddNote(Pitch.C4, new RhythmicDuration(symbol.Duration)); break;
                case SymbolType.Rest: score.FirstStaff.Add(new Rest(new RhythmicDuration(symbol.Duration))); break;
            }
            score.FirstStaff.AddBarline(BarlineStyle.Regular);
            return score;
        }

        /// <summary>
        /// Notes at or below the reference get stems up and higher notes get stems down; in treble,
        /// MIDI 71 points up and 72 points down.
        /// </summary>
        static VerticalDirection StemDirection(int midi, bool isBass)
        {
            var referenceMidi = isBass ? 50 : 71; //B4 treble, D3 bass
            if (midi <= referenceMidi)
                return VerticalDirection.Up;
            return VerticalDirection.Down;
        }
    }
}
