/*
 * Event payload carrying one semitone, set in the constructor and read-only afterwards.
 */
using System;

using Zendelix.Services;

namespace ChordGame
{
    public class SemitoneEventArgs : EventArgs
    {
        public Semitone Semitone { get; private set; }

        public SemitoneEventArgs(Semitone semitone)
        {
            Semitone = semitone;
        }
    }
}
