/*
 * Runs a play-a-chord game. Each round asks gameService for a chord from the selected user chord
 * library. It publishes that chord's name, its lowest formula note for piano scrolling, a piano
 * event chord and its first guitar voicing. Piano selections are graded on every change; guitar
 * fingerings are compared against each of the chord's guitar voicings. canPressAnswer lets each
 * round score once until ContinueGame reopens it. A correct answer moves to a new chord in
 * ContinueGame, while a wrong answer draws the new chord at once.
 */
using System.Linq;
using System.Timers;
using Plugin.DeviceOrientation.Abstractions;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using GalaSoft.MvvmLight.Views;
using Zendelix.Sequencer;
using Xamarin.Forms;

namespace ChordGame
{
	public class PlayCustomChordGameViewModel : GameBaseViewModel
	{
		ChordService _chordService;

		protected string currentChordName;
		public string CurrentChordName {
			get {
				return currentChordName;
			}
			set {
				currentChordName = value;
				OnPropertyChanged ("CurrentChordName");
			}
		}

		int _autoScrollToNote;
		public int AutoScrollToNote
		{
			get => _autoScrollToNote;
			set
			{
				_autoScrollToNote = value;
				OnPropertyChanged(nameof(AutoScrollToNote));
			}
		}

		EventChord currentPianoChord;
		public EventChord CurrentPianoChord {
			get {
				return currentPianoChord;
			}
			set {
				currentPianoChord = value;
				OnPropertyChanged ("CurrentPianoChord");
			}
		}

		GuitarChordDescriptor currentGuitarChord;
		public GuitarChordDescriptor CurrentGuitarChord {
			get {
				return currentGuitarChord;
			}
			set {
				currentGuitarChord = value;
				OnPropertyChanged ("CurrentGuitarChord");
			}
		}

		private string incorrectNotes;
		public string IncorrectNotes {
			get {
				return incorrectNotes;
			}
			set {
				incorrectNotes = value;
				OnPropertyChanged ("IncorrectNotes");
			}
		}

		private string _playedChordName;
		public string PlayedChordName {
			get {
				return _playedChordName;
			}
			set {
				_playedChordName = value;
				OnPropertyChanged ("PlayedChordName");
			}
		}

		public override string ResultScreenTitle => AppResources.play_chord;

		public  PlayCustomChordGameViewModel(INavigationService navigationService) : base(navigationService)
		{
			_chordService = Container.Instance.Resolve<ChordService>();
		}

		public override void ResetGame ()
		{
			base.ResetGame ();
			NewChord ();
		}

		void NewChord ()
		{
			// Pages subscribed to this message clear their instrument so the previous answer does
			// not carry into the new chord.
			MessagingCenter.Send ((object)this, "ResetInstrumentState");
			gameService.NewChordFromLibrary (App.ChordsUserLibraries.SelectedLibrary, false);
			var chordDescriptor = gameService.CurrentChord;
            IncorrectNotes = "";
			PlayedChordName = "";

            CurrentChordName = ChordService.GetShortName (gameService.CurrentChord, gameService.CurrentRoot);
			// The lowest note of the chord's formula is where the piano auto-scrolls.
			AutoScrollToNote = chordDescriptor.ToFormula(gameService.CurrentRoot).Min();
			CurrentPianoChord = chordDescriptor.ToEventChord (gameService.CurrentRoot);
			// Null when the chord has no guitar voicings.
			CurrentGuitarChord = gameService.GuitarChords?.FirstOrDefault();
		}

		public void OnPianoNotesChanged (int[] selectedNotes)
		{
			var chordNotes = gameService.CurrentFormula;
			// Selecting more keys than the chord has is wrong at once; for example, 4 keys for a
			// 3-note chord. No new chord is drawn here.
			if (selectedNotes.Length > chordNotes.Length) {
				OnIncorrectAnswer ();
				return;
			}

            var incorrectNotes = NoteService.MatchFormulas(chordNotes, selectedNotes, gameService.CurrentRoot.Accidental, true);
            // A partial selection, such as 2 of 3 notes, matches neither branch and simply waits
            // for more keys.
            if (incorrectNotes != null && !incorrectNotes.Any() && selectedNotes.Length == chordNotes.Length)
			{
				OnCorrectAnswer();
			}
            else if (selectedNotes.Length == chordNotes.Length)
			{
                OnIncorrectAnswer();
                // NewChord clears IncorrectNotes and PlayedChordName, so both are set after it or
                // they would be erased.
                NewChord();
                if (incorrectNotes != null && incorrectNotes.Count > 0)
                {
                    IncorrectNotes = AppResources.incorrect_notes + "\n" + string.Join(", ", incorrectNotes.Select(t => t.Name).ToArray());

                    // The selected notes are spelled with sharps, and the first found chord with
                    // the same note count is used as the chord the player actually played.
                    var semitones = selectedNotes.Select(note => Semitone.ParseNote(note, AccidentalType.Sharp)).ToArray();
                    var chord = _chordService.FindChordsBySemitones(semitones)
                        .FirstOrDefault(it => it.Formula.Length == selectedNotes.Length);
                    if (chord != null)
                    {
                        PlayedChordName = ChordService.GetShortName(
                            chord.Descriptor,
                            chord.Root
                        );
                    }
                }
            }
		}

		public void CheckGuitarChord (int[] notesPressed)
		{
			if (notesPressed != null) {
				foreach (var guitarChordDescriptor in gameService.GuitarChords) {
					// Voicings are compared element by element, so the order and the length must
					// both match.
					if (guitarChordDescriptor.Notes.Length == notesPressed.Length) {
						bool match = true;
						for (int i = 0; i < notesPressed.Length; i++) {
							if (notesPressed [i] != guitarChordDescriptor.Notes[i]) {
								match = false;
								break;
							}
						}
						if (match) {
							OnCorrectAnswer ();
							return;
						}
					}
				}
			}
			// Reached when the notes are null or no voicing matches: the answer scores as wrong
			// and a new chord is drawn.
			OnIncorrectAnswer ();
			NewChord ();
		}

		public override void ContinueGame (bool isCorrect)
		{
			if (isCorrect) {
				NewChord ();
			}
			// Reopens answering for the next attempt; after a wrong answer the chord was already
			// replaced.
			canPressAnswer = true;
		}

		void OnIncorrectAnswer ()
		{
			// Short-circuit evaluation means TryUpdateScore runs only while answering is open, and
			// the popup shows only if it returns true.
			if (canPressAnswer && TryUpdateScore(false)) {
				canPressAnswer = false;
				MessagingCenter.Send ((object)this, "ShowResultPopup", false);
			}
		}

		void OnCorrectAnswer ()
		{
			if (canPressAnswer && TryUpdateScore(true)) {
				canPressAnswer = false;
				MessagingCenter.Send ((object)this, "ShowResultPopup", true);
			}
		}
	}
}
