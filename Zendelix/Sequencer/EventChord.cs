using Zendelix.Services;

namespace Zendelix.Sequencer
{
    // A chord to play or draw: its notes as semitones from C, the descriptor id, root and inversion.
    public class EventChord
    {
        public int Id { get; set; }

        public Semitone Root { get; set; }

        /// <summary>
        /// Nothing here sets a default, so it may be null.
        /// </summary>
        public int[] Formula { get; set; }

        public int Inversion { get; set; }
    }
}
