/*
 * Contract holding the user's custom chord list, persisted by calling SaveCustomChords.
 */
using System.Collections.Generic;
using Zendelix.Services;

namespace ChordGame
{
    public interface ICustomChords
    {
        List<ChordDescriptor> Chords { get; set; }
        void SaveCustomChords();
    }
}
