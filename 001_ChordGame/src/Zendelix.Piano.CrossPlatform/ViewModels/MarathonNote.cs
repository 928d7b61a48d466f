using Zendelix.Services;

namespace ChordGame.ViewModels
{
    public class MarathonNote
    {
        public SemitoneOctave SemitoneOctave { get; set; }
        public bool Correct { get; set; }
    }
}
