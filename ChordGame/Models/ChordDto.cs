/*
 * Stores a chord as a descriptor id and a root semitone; two chords are equal when both values
 * match.
 */
using Zendelix.Services;

namespace ChordGame.Models
{
    public class ChordDto
    {
        public int DescriptorId { get; set; }
        public Semitone RootSemitone { get; set; }

        public ChordDto()
        {
        }

        /// <summary>
        /// Copies the id of the chord's descriptor and the chord's root.
        /// </summary>
        public ChordDto(Chord chord)
        {
            this.DescriptorId = chord.Descriptor.Id;
            this.RootSemitone = chord.Root;
        }

        public override bool Equals(object obj)
        {
            if (obj is ChordDto chord)
            {
                return chord.DescriptorId == DescriptorId && chord.RootSemitone.Equals(RootSemitone);
            }

            return false;
        }
    }
}
