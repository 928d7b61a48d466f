/*
 * Plays preview sounds through the shared Player resolved from Container: single notes, two-note
 * intervals, and piano or guitar chords. A SemitoneOctave maps to note 12 + semitone + 12 ×
 * octave. Chord playback runs on a background task so the caller returns at once. SetInstrument is
 * static and preloads a guitar track whose instrument is 0 for piano and 25 otherwise.
 */
using Zendelix.Sequencer;
using Zendelix.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using Zendelix.Enums;
using static Zendelix.Services.GuitarChordsService;

namespace Zendelix.Helpers
{
	public class PlayerHelper
	{
		private Player _player;
		private Timer _playTimer;
		private EditorUIMode _uiMode;

		/// <summary>
		/// Zero-based channel 9 is the General MIDI percussion channel, so Drumset mode plays drum
		/// sounds.
		/// </summary>
		protected int Channel => _uiMode == EditorUIMode.Drumset ? 9 : 0;

		/// <summary>
		/// Solo mode, so notes use channel 0.
		/// </summary>
		public PlayerHelper () : this (EditorUIMode.Solo)
		{
		}

		public PlayerHelper (EditorUIMode uiMode)
		{
			_player = Container.Instance.Resolve<Player> ();
			_uiMode = uiMode;
		}

		private int _prevNote = -1;

		public void PlaySemitoneOctave(SemitoneOctave note, bool isBass)
		{
			// Example: semitone 0 in octave 4 gives 12 + 0 + 48 = 60.
			int start = 12;
			PlayNote (start + note.Semitone.Value + 12 * note.Octave);
		}

        public async Task PlayInterval (SemitoneOctave note1, SemitoneOctave note2, bool isBass)
        {
            int start = 12;
            PlayNote(start + note1.Semitone.Value + 12 * note1.Octave);
            // The second note starts 675 ms after the first, so they sound in sequence.
            await Task.Delay(675);
            PlayNote(start + note2.Semitone.Value + 12 * note2.Octave);

        }

        /// <summary>
        /// note must not be null; reading .Value on null throws InvalidOperationException.
        /// </summary>
        public void PlayNote (int? note)
		{
			
            _player.StartPlayer(false);
            _player.NoteOnOff(Channel, note.Value, Player.DefaultVelocity, 0, 300);
		}

		private void StopPlayTimer (int note)
		{
			// Acts only while a timer exists; the timer is disposed before NoteOff is sent.
			if (_playTimer != null) {
				_playTimer.Dispose ();
				_playTimer = null;
				_player.NoteOff (Channel, note);
			}
		}

		public void PlayPianoChord (EventChord pianoChord, int octaveOffset = 4)
		{
			Task.Factory.StartNew (() =>
			{
				_player.PlayChord (pianoChord, 0, 120, 500, octaveOffset);
			});
		}

		public void PlayGuitarChord (GuitarChordDescriptor guitarChord, int[] tuning, int octaveOffset = 4)
		{
			Task.Factory.StartNew (() =>
			{
				GuitarChordDescriptor normalGuitarChord = new GuitarChordDescriptor ();
				List<int> notesList = new List<int> ();
				// Each non-negative entry is offset by the matching string's tuning, and negative
				// entries are skipped. For example, Notes {-1, 3, 2} with tuning {40, 45, 50}
				// gives {48, 52}. tuning needs at least as many entries as Notes.
				for (int i = 0; i < guitarChord.Notes.Length; ++i)
				{
					if (guitarChord.Notes [i] >= 0)
						notesList.Add (guitarChord.Notes [i] + tuning [i]);
				}
				normalGuitarChord.Notes = notesList.ToArray ();

				_player.PlayChord (normalGuitarChord, 0, 120, 1500, octaveOffset);
			});
		}

		public static void SetInstrument (bool isPiano)
		{
			Player player = Container.Instance.Resolve<Player> ();
			// A new track is built only to carry the instrument number for Preload.
			var track = new Track(TrackType.Guitar, 4, 4);
			track.Instrument = (byte)(isPiano ? 0 : 25);
			player.Preload (track);
		}
	}
}
