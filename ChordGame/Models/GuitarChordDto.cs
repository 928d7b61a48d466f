/*
 * Pairs a guitar fingering descriptor with the chord it plays.
 */
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;

namespace ChordGame.Models
{
    public class GuitarChordDto
    {
        public GuitarChordDescriptor GuitarChordDescriptor { get; set; }
        public ChordDto ChordDto { get; set; }
    }
}
