/*
 * Turns the notes the base Player schedules into timestamped events on an AudioOutput, and passes
 * microphone pitches, converted to note and cents, to a callback. Each note-on is sent together
 * with its note-off at the end time, and MidiService is told when the note ends so Stop can
 * silence notes still sounding. _playingUntil holds the latest scheduled end, which State compares
 * with the output clock to tell Playing from Ready.
 */
using System;
using System.Threading.Tasks;
using Audio;
using Zendelix.Midi;
using Zendelix.Sequencer;

namespace Zendelix.Services
{
    // The Android player: note events go to the device's audio output, pitch data comes from its microphone.
    public class PlatformPlayer : Player
    {
        private readonly Workspace _workspace;
        private readonly MidiService _midi;
        private readonly Settings _settings;
        private PitchDetectedCallback _callback;
        private long _playingUntil;
        private bool _started;

        public PlatformPlayer(Workspace workspace, MidiService midi, Settings settings)
        {
            _workspace = workspace;
            _midi = midi;
            _settings = settings;
        }

        public AudioOutput Output { get; set; } = AudioOutput.Default;

        public Microphone Microphone { get; set; } = Microphone.Default;

        public override PlayerState State =>
            !_started ? PlayerState.Stopped : Output.Now < _playingUntil ? PlayerState.Playing : PlayerState.Ready;

        public override void Init()
        {
            Output.Open(BankPath);
        }

        public override void StartPlayer(bool restart)
        {
            // A restart reopens the output; otherwise only the first call opens it.
            if (restart || !_started)
            {
                Output.Open(BankPath);
                _started = true;
            }
        }

        public override Task Stop()
        {
            var now = Output.Now;
            // Each channel and note pair that MidiService reports active now gets an immediate
            // velocity-0 note-off.
            foreach (var active in _midi.AllNotesOff(now))
            {
                Output.Send(active.Item1, active.Item2, 0, false, now);
            }
            _playingUntil = 0;
            _started = false;
            return Task.CompletedTask;
        }

        public override void Preload(Track track)
        {
            Output.SetProgram(0, track.Instrument);
        }

        protected override long Clock => Output.Now;

        protected override void Schedule(int channel, int note, int velocity, long on, long duration)
        {
            // Opens the output on the first note when StartPlayer was never called.
            StartPlayer(false);
            Output.Send(channel, note, velocity, true, on);
            _midi.NoteOn(channel, note, on + duration);
            Output.Send(channel, note, 0, false, on + duration);
            // Max keeps the latest end, so a short note scheduled after a long one can't make
            // State report Ready too early.
            _playingUntil = Math.Max(_playingUntil, on + duration);
        }

        public override void NoteOff(int channel, int note)
        {
            _midi.NoteOff(channel, note);
            Output.Send(channel, note, 0, false, Output.Now);
        }

        public override void StartRecorder(PitchDetectedCallback callback)
        {
            // Unsubscribing first keeps OnPitchHeard attached once, so calling StartRecorder twice
            // doesn't deliver each pitch twice.
            StopRecorder();
            _callback = callback;
            Microphone.PitchHeard += OnPitchHeard;
        }

        public override void StopRecorder()
        {
            Microphone.PitchHeard -= OnPitchHeard;
            _callback = null;
        }

        private void OnPitchHeard(float pitch)
        {
            PitchToNote(pitch, out var note, out var cents);
            _callback?.Invoke(pitch, note, cents);
        }
    }
}
