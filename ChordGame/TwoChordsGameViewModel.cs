/*
 * Runs the two-chord game. On each turn the game service offers two candidate chords, whose names
 * go on the left and right buttons, and plays the current chord on piano or guitar for the player
 * to identify. ResetGame prepares the chords and starts the first turn. A button press records a
 * review item, may update the score, and then sends a ShowResultPopup message while locking
 * further answers. ContinueGame starts the next turn and unlocks answers. Leaderboard ids come
 * from a static dictionary keyed by game type and instrument.
 */
using Zendelix.Sequencer;
using System.Collections.Generic;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
	public sealed class TwoChordsGameViewModel : GameBaseViewModel
	{
		/// <summary>
		/// Only the field that matches the current instrument is refreshed each turn; the other
		/// keeps its last value.
		/// </summary>
		private EventChord _currentPianoChord;

		private GuitarChordsService.GuitarChordDescriptor _currentGuitarChord;

		private string _leftButton;
		private string _rightButton;

		private Command _leftButtonTouchCommand;
		private Command _rightButtonTouchCommand;

		public EventChord CurrentPianoChord
		{
			get => _currentPianoChord;
			set
			{
				_currentPianoChord = value;
				OnPropertyChanged("CurrentPianoChord");
			}
		}

		public string LeftButton
		{
			get => _leftButton;
			set
			{
				_leftButton = value;
				OnPropertyChanged("LeftButton");
			}
		}

		public string RightButton
		{
			get => _rightButton;
			set
			{
				_rightButton = value;
				OnPropertyChanged("RightButton");
			}
		}

		public GuitarChordsService.GuitarChordDescriptor CurrentGuitarChord
		{
			get => _currentGuitarChord;
			set
			{
				_currentGuitarChord = value;
				OnPropertyChanged("CurrentGuitarChord");
			}
		}

		public Command LeftButtonTouchCommand =>
			_leftButtonTouchCommand ?? (_leftButtonTouchCommand = new Command(ExecuteLeftButtonTouchCommand));

		public Command RightButtonTouchCommand =>
			_rightButtonTouchCommand ?? (_rightButtonTouchCommand = new Command(ExecuteRightButtonTouchCommand));

		/// <summary>
		/// Builds a new dictionary on every read. It is also found by name through reflection when
		/// local scores are synced.
		/// </summary>
		public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary
		{
			get
			{
				var dict = new Dictionary<LeaderBoardIdInfo, string>();

				var twoChordsPiano = new LeaderBoardIdInfo(GameType.TwoChords, Instrument.Piano);
				var twoChordsGuitar = new LeaderBoardIdInfo(GameType.TwoChords, Instrument.Guitar);

				dict.Add(twoChordsPiano, "56bb2eb33c713ac816b5cc75");
				dict.Add(twoChordsGuitar, "56bb2ebc3c713ac816b5cc76");

				return dict;
			}
		}

		public override string ResultScreenTitle => AppResources.TwoChordsLabel;

		/// <summary>
		/// The board is chosen by the instrument current at construction. An instrument with no
		/// entry makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public TwoChordsGameViewModel(GalaSoft.MvvmLight.Views.INavigationService navigationService)
			: base(navigationService)
		{
			var leaderBoardInfo = new LeaderBoardIdInfo(GameType.TwoChords, App.CurrentInstrument);
			LeaderBoardId = AvailableLeaderBoardIdDictionary[leaderBoardInfo];
		}

		/// <summary>
		/// Base reset first, then chord generation, then the first turn, which needs the generated
		/// chords.
		/// </summary>
		public override void ResetGame()
		{
			base.ResetGame();
			gameService.GenerateTwoChords();
			NewChord();
		}

		/// <summary>
		/// The left button stands for ChordSemitones[0] and IsFirstChord. The review item is
		/// recorded on every press, while the score and popup are gated by canPressAnswer. The
		/// recorded correct answer always describes the chord that was played, whichever button is
		/// pressed.
		/// </summary>
		private void ExecuteLeftButtonTouchCommand()
		{
			this.UpdateReviewItems(gameService.IsFirstChord, new CustomChordGameCorrectAnswer
			{
				CurrentPianoChord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot),
				CurrentGuitarChord = gameService.GuitarChords[0],
				CurrentChordDescriptorId = gameService.CurrentChord.Id,

				Root = gameService.CurrentRoot,
			}, new Models.ChordDto(gameService.ChordSemitones[0]));

			// The && short-circuit means TryUpdateScore runs only while answers are open. Clearing
			// canPressAnswer blocks both buttons until ContinueGame.
			if (canPressAnswer && TryUpdateScore(gameService.IsFirstChord))
			{
				canPressAnswer = false;

				MessagingCenter.Send<object, bool>(this, "ShowResultPopup", gameService.IsFirstChord);
			}
		}

		/// <summary>
		/// Mirrors the left handler using ChordSemitones[1] and IsSecondChord.
		/// </summary>
		private void ExecuteRightButtonTouchCommand()
		{
			this.UpdateReviewItems(gameService.IsSecondChord, new CustomChordGameCorrectAnswer
			{
				CurrentPianoChord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot),
				CurrentGuitarChord = gameService.GuitarChords[0],
				CurrentChordDescriptorId = gameService.CurrentChord.Id,

				Root = gameService.CurrentRoot,
			}, new Models.ChordDto(gameService.ChordSemitones[1]));

			if (canPressAnswer && TryUpdateScore(gameService.IsSecondChord))
			{
				canPressAnswer = false;

				MessagingCenter.Send<object, bool>(this, "ShowResultPopup", gameService.IsSecondChord);
			}
		}

		/// <summary>
		/// isCorrect is not used; the next turn starts whatever the outcome.
		/// </summary>
		public override void ContinueGame(bool isCorrect)
		{
			NewChord();

			canPressAnswer = true;
		}

		private void NewChord()
		{
			gameService.NewTwoChordTurn();

			// Button text is the root followed by the first long name, so root "C" with long name
			// "Major" reads "C Major".
			LeftButton = $"{gameService.ChordSemitones[0].Root} {gameService.ChordSemitones[0].Descriptor.LongNames[0]}";
			RightButton = $"{gameService.ChordSemitones[1].Root} {gameService.ChordSemitones[1].Descriptor.LongNames[0]}";

			// Only the current instrument's property is set and played, which keeps the view bound
			// to the active instrument.
			if (App.CurrentInstrument == Instrument.Piano)
			{
				var eventChord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot);
				CurrentPianoChord = eventChord;
				_playerHelper.PlayPianoChord(eventChord, 5);
			}
			else
			{
				// The guitar path plays GuitarChords[0], the same chord the handlers record as the
				// correct answer.
				var guitarChord = gameService.GuitarChords[0];
				CurrentGuitarChord = guitarChord;
				_playerHelper.PlayGuitarChord(guitarChord, GuitarTuning, 0);
			}
		}
	}
}
