using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zendelix.Sequencer;
using static Zendelix.Services.GuitarChordsService;

namespace Zendelix.Services
{
    public delegate void PitchDetectedCallback(float pitch, int note, float cents);

    public enum PlayerState
    {
        Stopped,
        Ready,
        Playing
    }

    // Works out which notes sound and when; a platform player sends them to the sound output.
    public abstract class Player
    {
        public const int DefaultVelocity = 100;
        public const int RequiredSampleRate = 44100;

        public string BankPath { get; set; }

        public bool HasDefaultSequencer { get; set; }

        public abstract PlayerState State { get; }

        public static bool SupportsRequiredSampleRate()
        {
            // Only the default microphone is checked against 44100 Hz.
            return Audio.Microphone.Default.SampleRate >= RequiredSampleRate;
        }

        // MIDI note of C in the given octave (C4 = 60).
        public static int OctaveBase(int octave)
        {
            // Octave 4 gives 60, and octave -1 gives 0.
            return 12 * (octave + 1);
        }

        // The notes of a chord event: its formula (semitones from C, inversions included) in the given octave.
        public static int[] ChordNotes(EventChord chord, int octaveOffset)
        {
            // Formula {0, 4, 7} in octave 4 gives 60, 64, 67.
            return chord.Formula.Select(semitone => OctaveBase(octaveOffset) + semitone).ToArray();
        }

        // The notes of a guitar chord: fret + string tuning, numbered 12 * octave + semitone (low E = 28), so one
        // octave under MIDI; octave offset 4 plays them where they are.
        public static int[] ChordNotes(GuitarChordDescriptor chord, int octaveOffset)
        {
            // Negative entries are left out. Low E (28) gives 40 with octave offset 4 and 28 with
            // offset 3.
            return chord.Notes.Where(n => n >= 0).Select(n => n + 12 + 12 * (octaveOffset - 4)).ToArray();
        }

        // Pitch in Hz to the nearest MIDI note and the cents off it (A4 = 440 Hz = 69); -1 when nothing is heard.
        public static void PitchToNote(float pitch, out int note, out float cents)
        {
            if (pitch <= 0)
            {
                note = -1;
                cents = 0;
                return;
            }
            // For 450 Hz, exact is about 69.39, so the note is 69 and cents is about +39.
            var exact = 69 + 12 * Math.Log(pitch / 440.0, 2);
            // Math.Round sends halves to the even number, so 69.5 and 70.5 both give 70 and cents
            // stays within -50..+50.
            note = (int)Math.Round(exact);
            cents = (float)((exact - note) * 100);
        }

        public abstract void Init();

        public abstract void StartPlayer(bool restart);

        public abstract Task Stop();

        public abstract void Preload(Track track);

        // The player's clock, in ms.
        protected abstract long Clock { get; }

        // One note, on at the given time of the clock, off duration ms later.
        protected abstract void Schedule(int channel, int note, int velocity, long on, long duration);

        // One note: on after delay ms, off after duration ms more.
        public void NoteOnOff(int channel, int note, int velocity, int delay, int duration)
        {
            Schedule(channel, note, velocity, Clock + delay, duration);
        }

        public abstract void NoteOff(int channel, int note);

        public void PlayChord(EventChord chord, int offset, int tempo, int duration, int octaveOffset)
        {
            PlayNotes(ChordNotes(chord, octaveOffset), offset, tempo, duration);
        }

        public void PlayChord(GuitarChordDescriptor chord, int offset, int tempo, int duration, int octaveOffset)
        {
            PlayNotes(ChordNotes(chord, octaveOffset), offset, tempo, duration);
        }

        // Note i starts i * offset ms after the first (a strum when offset > 0); offset and duration are
        // given at 120 bpm and scale with the tempo.
        protected virtual void PlayNotes(int[] notes, int offset, int tempo, int duration)
        {
            // Tempo 60 gives scale 2, doubling offset and duration. A tempo of zero or less plays
            // as 120.
            var scale = 120.0 / (tempo > 0 ? tempo : 120);
            // Clock is read once, so every note is spaced from the same start.
            var start = Clock;
            for (var i = 0; i < notes.Length; i++)
            {
                // Every note goes to channel 0, the channel Preload sets the program on. The
                // scaled ms values are truncated to whole numbers.
                Schedule(0, notes[i], DefaultVelocity, start + (long)(i * offset * scale), (long)(duration * scale));
            }
        }

        public abstract void StartRecorder(PitchDetectedCallback callback);

        public abstract void StopRecorder();
    }
}
