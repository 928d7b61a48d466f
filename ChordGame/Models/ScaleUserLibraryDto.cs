/*
 * A scale library entry that holds its list of stored scales, empty by default.
 */
using System.Collections.Generic;

namespace ChordGame.Models
{
    public class ScaleUserLibraryDto : BaseLibraryDto
    {
        public List<ScaleDto> Scales { get; set; } = new List<ScaleDto>();
    }
}
