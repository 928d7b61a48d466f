/*
 * Contract holding the user's custom note list, persisted by calling SaveCustomNotes.
 */
using System.Collections.Generic;
using Zendelix.Services;

namespace ChordGame
{
    public interface ICustomNotes
    {
        List<Semitone> Notes { get; set; }
        void SaveCustomNotes();
    }
}
