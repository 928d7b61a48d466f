/*
 * The track type and the two beat values are fixed by the constructor; only Instrument can change
 * afterwards.
 */
namespace Zendelix.Sequencer
{
    public enum TrackType
    {
        Piano,
        Guitar
    }

    public class Track
    {
        public Track(TrackType type, int beats, int beatUnit)
        {
            Type = type;
            Beats = beats;
            BeatUnit = beatUnit;
        }

        public TrackType Type { get; private set; }

        public int Beats { get; private set; }

        public int BeatUnit { get; private set; }

        // General MIDI program.
        public byte Instrument { get; set; }
    }
}
