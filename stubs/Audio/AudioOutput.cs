// Stand-in for the device's audio output (the synth behind the player): it keeps the note events it was sent, with their times.
using System.Collections.Generic;
using System.Diagnostics;

namespace Audio
{
    public class NoteEvent
    {
        public int Channel { get; set; }
        public int Note { get; set; }
        public int Velocity { get; set; }
        public bool On { get; set; }
        public long TimeMs { get; set; }

        public override string ToString()
        {
            return $"{TimeMs}ms ch{Channel} {(On ? "on" : "off")} {Note} v{Velocity}";
        }
    }

    public class AudioOutput
    {
        public static readonly AudioOutput Default = new AudioOutput();

        private readonly Stopwatch _clock = Stopwatch.StartNew();

        public List<NoteEvent> Events { get; } = new List<NoteEvent>();

        public string BankPath { get; private set; }

        public Dictionary<int, int> Programs { get; } = new Dictionary<int, int>();

        public long Now => _clock.ElapsedMilliseconds;

        public void Open(string bankPath)
        {
            BankPath = bankPath;
        }

        public void SetProgram(int channel, int program)
        {
            Programs[channel] = program;
        }

        public void Send(int channel, int note, int velocity, bool on, long timeMs)
        {
            lock (Events)
            {
                Events.Add(new NoteEvent { Channel = channel, Note = note, Velocity = velocity, On = on, TimeMs = timeMs });
            }
        }
    }
}
