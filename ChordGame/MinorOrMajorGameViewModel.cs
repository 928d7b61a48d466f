/*
 * Runs the major-or-minor game. Each turn asks the game service for a new chord, then either
 * exposes it as a staff Chord or plays it on piano or guitar and exposes it for display. The Major
 * and Minor commands score an answer and, once it is accepted, block further answers and send
 * "ShowResultPopup" with the correctness. The page shows the popup and calls ContinueGame, which
 * starts the next chord and reopens answering. ResetGame picks the leaderboard id and result title
 * from the game type and instrument.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Views;
using Zendelix.Sequencer;
using Microsoft.Practices.ServiceLocation;
using System;
using GuitarPlay = Zendelix.Guitar.DataTypes.PlaySettings;
using Xamarin.Forms;

namespace ChordGame
{
    public sealed class MinorOrMajorGameViewModel : GameBaseViewModel
    {
        private EventChord _currentPianoChord;
        private GuitarChordDescriptor _currentGuitarChord;
        private Chord _currentChord;

        public EventChord CurrentPianoChord
        {
            get { return _currentPianoChord; }
            set
            {
                _currentPianoChord = value;
                OnPropertyChanged("CurrentPianoChord");
            }
        }

        public GuitarChordDescriptor CurrentGuitarChord
        {
            get { return _currentGuitarChord; }
            set
            {
                _currentGuitarChord = value;
                OnPropertyChanged("CurrentGuitarChord");
            }
        }

        public Chord CurrentChord
        {
            get { return _currentChord; }
            set
            {
                _currentChord = value;
                OnPropertyChanged("CurrentChord");
            }
        }

        private Command _majorButtonTouchCommand;
        private Command _minorButtonTouchCommand;

        public Command MajorButtonTouchCommand
        {
            get
            {
                return _majorButtonTouchCommand ?? (_majorButtonTouchCommand = new Command(ExecuteMajorButtonTouchCommand));
            }
        }

        public Command MinorButtonTouchCommand
        {
            get
            {
                return _minorButtonTouchCommand ?? (_minorButtonTouchCommand = new Command(ExecuteMinorButtonTouchCommand));
            }
        }

        /// <summary>
        /// A new dictionary is built on each read. The staff key carries no instrument, and a
        /// lookup for a combination not listed throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary
        {
            get
            {
                return new Dictionary<LeaderBoardIdInfo, string>
				{
					{new LeaderBoardIdInfo(GameType.MinorOrMajor, Instrument.Piano), "56bb2e743c713ac816b5cc6f"},
					{new LeaderBoardIdInfo(GameType.MinorOrMajor, Instrument.Guitar), "56bb2e873c713ac816b5cc70"},
					{new LeaderBoardIdInfo(GameType.MajorOrMinorStaff), "56bb2ebc3c713ac816b5cd05"}
				};
            }
        }

        #region Ctor
        public MinorOrMajorGameViewModel(
			INavigationService navigationService
        ) :
			base(navigationService)
        {

        }
        #endregion

        #region Game Methods

        public override void ResetGame()
        {
			base.ResetGame();

            if (CurrentGameType == GameType.MajorOrMinorStaff)
            {
                var leaderBoardKey = new LeaderBoardIdInfo(GameType.MajorOrMinorStaff);
                LeaderBoardId = AvailableLeaderBoardIdDictionary[leaderBoardKey];
                // The staff title puts the staff label on its own line above the "|"-separated
                // major, or and minor labels.
                ResultScreenTitle = string.Format("{0}\n|{1}|{2}|{3}", AppResources.StaffLabel, AppResources.MajorLabel, AppResources.OrLabel, AppResources.MinorLabel);
            }
            else
            {
                var leaderBoardKey = new LeaderBoardIdInfo(GameType.MinorOrMajor, App.CurrentInstrument);
                LeaderBoardId = AvailableLeaderBoardIdDictionary[leaderBoardKey];
                ResultScreenTitle = String.Format("{0}|{1}|{2}", AppResources.MajorLabel, AppResources.OrLabel, AppResources.MinorLabel);
            }

            // The first chord is produced as part of the reset.
            NewChord();
        }
        #endregion

        #region Commands
        private void ExecuteMajorButtonTouchCommand()
        {
            // we make sure user cant touch other buttons before we are done
            if (canPressAnswer)
            {
                // TryUpdateScore gets whether the chord really is major. Only when it accepts the
                // answer is answering locked and the popup message sent, carrying that same
                // correctness value.
                if (TryUpdateScore(gameService.IsMajor))
                {
                    canPressAnswer = false;
					MessagingCenter.Send<object, bool> (this, "ShowResultPopup", gameService.IsMajor);
                }

            }
        }
        private void ExecuteMinorButtonTouchCommand()
        {
            // we make sure user cant touch other buttons before we are done
            if (canPressAnswer)
            {
                // Mirrors the major command, with correctness taken from IsMinor.
                if (TryUpdateScore(gameService.IsMinor))
                {
                    canPressAnswer = false;
					MessagingCenter.Send<object, bool> (this, "ShowResultPopup", gameService.IsMinor);
                }

            }
        }
        #endregion

        #region Audio
        /// <summary>
        /// The isCorrect value is not used here; the next chord always follows and answering is
        /// reopened.
        /// </summary>
        public override void ContinueGame(bool isCorrect)
        {
            NewChord();
            canPressAnswer = true;
        }
        private void NewChord()
        {
            // The new turn sets CurrentChord, CurrentRoot and GuitarChords on the game service,
            // which the steps below read.
            gameService.NewMajorMinorTurn();
            
            if (CurrentGameType == GameType.MajorOrMinorStaff)
            {
                // Staff mode only shows the chord; nothing is played.
                CurrentChord = new Chord(gameService.CurrentChord, gameService.CurrentRoot);
                return;
            }

            if (App.CurrentInstrument == Instrument.Piano)
            {
                var event_chord = gameService.CurrentChord.ToEventChord(gameService.CurrentRoot);
                CurrentPianoChord = event_chord;
                _playerHelper.PlayPianoChord(event_chord, 5);
            }
            else
            {
                // Guitar mode shows and plays the first descriptor in GuitarChords using the
                // current GuitarTuning.
                var chord = gameService.GuitarChords[0];
                CurrentGuitarChord = chord;
				_playerHelper.PlayGuitarChord(chord, GuitarTuning, 0);
            }
        }
        #endregion

    }
}
