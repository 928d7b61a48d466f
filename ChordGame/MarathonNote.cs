/*
 * Records one played note and whether it was answered correctly.
 */
using Zendelix.Services;

namespace ChordGame
{
    public class MarathonNote
    {
        public SemitoneOctave SemitoneOctave { get; set; }
        public bool Correct { get; set; }
    }
}
