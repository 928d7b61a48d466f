/*
 * Sounding notes are recorded under a lock. AllNotesOff returns the channel-note pairs still due
 * to sound after the given time and empties the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zendelix.Midi
{
    // Keeps the notes that are sounding (channel, note, time of their note-off) so that a stop can silence them.
    public class MidiService
    {
        private readonly List<Tuple<int, int, long>> _sounding = new List<Tuple<int, int, long>>();

        public void NoteOn(int channel, int note, long offTime)
        {
            lock (_sounding)
            {
                _sounding.Add(Tuple.Create(channel, note, offTime));
            }
        }

        public void NoteOff(int channel, int note)
        {
            lock (_sounding)
            {
                // Removes every entry for this channel and note, so a note started twice is
                // cleared by one NoteOff.
                _sounding.RemoveAll(t => t.Item1 == channel && t.Item2 == note);
            }
        }

        public IList<Tuple<int, int>> AllNotesOff(long now)
        {
            lock (_sounding)
            {
                // Entries whose off time has passed are dropped and not returned. Distinct merges
                // repeats of the same pair.
                var result = _sounding.Where(t => t.Item3 > now).Select(t => Tuple.Create(t.Item1, t.Item2)).Distinct().ToList();
                _sounding.Clear();
                return result;
            }
        }
    }
}
