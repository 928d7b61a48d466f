/*
 * A tuning library entry: its note numbers and its string count.
 */
using System.Collections.Generic;

namespace ChordGame.Models
{
    public class GuitarTuningDto : BaseLibraryDto
    {
        public List<int> TuningNotes { get; set; }

        public int NumberOfStrings { get; set; }
    }
}
