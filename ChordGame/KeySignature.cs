/*
 * Pairs a scale with a flag that says whether it is major.
 */
using Zendelix.Services.Scales;

namespace ChordGame
{
    public class KeySignature
    {
        public Scale Scale { get; set; }
        public bool IsMajor { get; set; }
    }
}
