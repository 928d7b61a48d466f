/*
 * Records the interval, clef mode and notes behind one asked question. Equality looks only at
 * Interval, so two records with different notes or clef still count as equal.
 */
using Zendelix.Services;

namespace ChordGame
{
    public class IntervalsCorrectAnswer
    {
        public AccidentalPosition Interval { get; set; }
        public int StaveMode { get; set; }
        public SemitoneOctave[] CurrentNotes { get; set; }

        public override bool Equals(object obj)
        {
            IntervalsCorrectAnswer typedObj = obj as IntervalsCorrectAnswer;
            if (typedObj == null)
                return false;

            return typedObj.Interval.Equals(Interval);
        }
    }
}
