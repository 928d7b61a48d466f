/*
 * A chord library that holds either piano chords or guitar fingerings, plus the id of the tuning
 * it uses, which starts at -1.
 */
using System.Collections.Generic;

namespace ChordGame.Models
{
    public class ChordsUserLibraryDto : BaseLibraryDto
    {
        public List<GuitarChordDto> GuitarChords { get; set; } = new List<GuitarChordDto>();

        public List<ChordDto> Chords { get; set; } = new List<ChordDto>();

        public Instrument LibraryInstrument { get; set; }

        public int TuningId { get; set; } = -1;

        /// <summary>
        /// For Piano this counts Chords; for any other instrument it counts GuitarChords.
        /// </summary>
        public int ChordsCount
        {
            get => this.LibraryInstrument == Instrument.Piano ? this.Chords.Count : this.GuitarChords.Count;
        }
    }
}
