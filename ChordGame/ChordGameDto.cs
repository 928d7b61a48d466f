/*
 * An answer item in chord games. Two items match on descriptor Id, and also on root unless this
 * item shows only the type name.
 */
using Zendelix.Services;

namespace ChordGame
{
    public class ChordGameDto
    {
        public Chord Chord { get; set; }

        // Practice of chord types: the root does not matter.
        public bool ShowOnlyTypeName { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as ChordGameDto;
            return other != null && other.Chord.Descriptor.Id == Chord.Descriptor.Id
                && (ShowOnlyTypeName || other.Chord.Root.Equals(Chord.Root));
        }

        public override int GetHashCode()
        {
            // The hash uses only the descriptor Id, which every pair of equal items shares.
            return Chord.Descriptor.Id;
        }
    }
}
