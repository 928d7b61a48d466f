/*
 * Flattens a Semitone into its note number and its optional accidental.
 */
using Zendelix.Services;

namespace ChordGame.Models
{
    public class SemitoneDto
    {
        public int Note { get; set; }
        public AccidentalType? AccidentalType { get; set; }

        public SemitoneDto(Semitone semitone)
        {
            this.Note = semitone.Note;
            this.AccidentalType = semitone.Accidental;
        }

        /// <summary>
        /// Leaves Note at 0 and AccidentalType at null.
        /// </summary>
        public SemitoneDto()
        {
        }
    }
}
