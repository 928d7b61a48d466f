// Stand-in for the device's microphone: a run or a test feeds pitch data in, and it goes to whoever listens.
using System;

namespace Audio
{
    public class Microphone
    {
        public static readonly Microphone Default = new Microphone();

        public event Action<float> PitchHeard;

        public int SampleRate { get; set; } = 44100;

        public void Feed(float pitchHz)
        {
            PitchHeard?.Invoke(pitchHz);
        }
    }
}
