/*
 * Drives a review screen that steps through the items a finished game stored, one item per
 * position. Setting CurrentPosition recounts the items with GetReviewItemsCount, then UpdateData
 * reads the item at that position from App.GetGameReviewItems and fills the display properties
 * that game type uses: notes, stave mode, signature, chord, scale or symbol. It also builds the
 * correct-answer text and a chart of the most frequent wrong answers. CurrentGameType must be set
 * before CurrentPosition, because changing the game type alone reloads nothing. The Next and
 * Previous commands move the position, and the play command replays the current item's sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microcharts;
using Microsoft.Practices.ServiceLocation;
using SkiaSharp;
using Zendelix.Extensions;
using Zendelix.Helpers;
using Zendelix.Sequencer;
using Zendelix.Services;
using Zendelix.Services.Scales;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Views;
using ChartEntry = Microcharts.Entry;
using GuitarChordDescriptor = Zendelix.Services.GuitarChordsService.GuitarChordDescriptor;
using ChordGame.Models;

#pragma warning disable 1591

namespace ChordGame.ViewModels
{
	public class GameReviewViewModel : BaseViewModel
	{
        private readonly PlayerHelper _playerHelper;
        private readonly ChordService _chordService;
        private readonly ScaleService _scaleService;
        private readonly GuitarChordsService _guitarChordsService;

        private GameType _currentGameType;
        public GameType CurrentGameType
        {
            get => _currentGameType;
            set
            {
                // Only raises the change notification; the displayed item is refreshed only when
                // CurrentPosition is next set.
                _currentGameType = value;
                OnPropertyChanged("CurrentGameType");
            }
        }

        private int _currentPosition;

        /// <summary>
        /// Setting this is what loads a review item. UpdateData indexes the stored review list with
        /// this value and no range check, so the value must lie between 0 and the item count minus
        /// 1.
        /// </summary>
        public int CurrentPosition
        {
            get => _currentPosition;
            set
            {
                _currentPosition = value;
                // UpdateData runs before the notifications because it refreshes _itemsCount, which
                // HasNext reads.
                UpdateData();
                OnPropertyChanged("CurrentPosition");
                OnPropertyChanged("HasNext");
                OnPropertyChanged("HasPrevious");
            }
        }

        /// <summary>
        /// Item count for the current game type, recomputed on every position change; it stays 0
        /// until a position has been set.
        /// </summary>
        private int _itemsCount;

        private SemitoneOctave[] _currentNotes;

        public SemitoneOctave[] CurrentNotes
        {
            get => _currentNotes;
            set
            {
                _currentNotes = value;
                OnPropertyChanged("CurrentNotes");
            }
        }

        /// <summary>
        /// Holds a ClefType cast to int; the play command compares it with (int)ClefType.Bass to
        /// choose the bass register.
        /// </summary>
        private int _staveMode;
        public int StaveMode
        {
            get => _staveMode;
            set
            {
                _staveMode = value;
                OnPropertyChanged("StaveMode");
            }
        }

        private string _correctAnswerString;

        public string CorrectAnswerString
        {
            get => _correctAnswerString;
            set
            {
                _correctAnswerString = value;
                OnPropertyChanged("CorrectAnswerString");
            }
        }

        /// <summary>
        /// One colour per chart rank. GetEntriesFromWrongAnswers builds at most three entries, so
        /// each entry gets its own colour.
        /// </summary>
        private readonly SKColor[] _chartColors = new[] { SKColor.Parse("#266489"), SKColor.Parse("#68B9C0"), SKColor.Parse("#90D585") };

        private IEnumerable<ChartEntry> _chartEntries;

        public IEnumerable<ChartEntry> ChartEntries
        {
            get => _chartEntries;
            set
            {
                _chartEntries = value;
                OnPropertyChanged("ChartEntries");
            }
        }

        private Scale _currentSignature;

        public Scale CurrentSignature
        {
            get => _currentSignature;
            set
            {
                _currentSignature = value;
                OnPropertyChanged("CurrentSignature");
            }
        }

        private Chord _currentChord;

        public Chord CurrentChord
        {
            get => _currentChord;
            set
            {
                _currentChord = value;
                OnPropertyChanged("CurrentChord");
            }
        }

        private Scale _currentPianoScale;

        public Scale CurrentPianoScale
        {
            get => _currentPianoScale;
            set
            {
                _currentPianoScale = value;
                OnPropertyChanged("CurrentPianoScale");
            }
        }

        private EventChord _currentPianoChord;

        public EventChord CurrentPianoChord
        {
            get => _currentPianoChord;
            set
            {
                _currentPianoChord = value;
                OnPropertyChanged("CurrentPianoChord");
            }
        }

        private GuitarChordDescriptor _currentGuitarChord;

        public GuitarChordDescriptor CurrentGuitarChord
        {
            get => _currentGuitarChord;
            set
            {
                _currentGuitarChord = value;
                OnPropertyChanged("CurrentGuitarChord");
            }
        }

        private SymbolInfo _currentSymbol;

        public SymbolInfo CurrentSymbol
        {
            get => _currentSymbol;
            set
            {
                _currentSymbol = value;
                OnPropertyChanged("CurrentSymbol");
            }
        }

        public bool HasPrevious => _currentPosition > 0;

        /// <summary>
        /// With 5 items this is true for positions 0 through 3 and false at 4. With 0 items it is
        /// false, since 0 &lt; -1 fails.
        /// </summary>
        public bool HasNext => _currentPosition < _itemsCount - 1;

        Command _backButtonCommand;

        /// <summary>
        /// Each command is created on first access and then cached in its field.
        /// </summary>
        public Command BackButtonCommand => _backButtonCommand ?? (_backButtonCommand = new Command(ExecuteBackButtonCommand));

        Command _nextButtonCommand;

        public Command NextButtonCommand => _nextButtonCommand ?? (_nextButtonCommand = new Command(ExecuteNextButtonCommand));

        Command _previousButtonCommand;

        public Command PreviousButtonCommand => _previousButtonCommand ?? (_previousButtonCommand = new Command(ExecutePreviousButtonCommand));

        Command _playButtonTouchedCommand;

        public Command PlayButtonTouchedCommand => _playButtonTouchedCommand ?? (_playButtonTouchedCommand = new Command(ExecutePlayCurrentNoteCommand));

        /// <summary>
        /// Services come from the shared container; the player helper belongs to this view model
        /// alone.
        /// </summary>
        public GameReviewViewModel(INavigationService navigationService) : base(navigationService)
        {
            _playerHelper = new PlayerHelper();
            _chordService = Container.Instance.Resolve<ChordService>();
            _scaleService = Container.Instance.Resolve<ScaleService>();
            _guitarChordsService = Container.Instance.Resolve<GuitarChordsService>();
        }

        void ExecuteBackButtonCommand(object arg)
        {
            NavigationService.GoBack();
        }

        void ExecuteNextButtonCommand(object arg)
        {
            // Goes through the CurrentPosition setter, so the new item is loaded; no bound is
            // checked here.
            CurrentPosition++;
        }

        void ExecutePreviousButtonCommand(object arg)
        {
            CurrentPosition--;
        }

        /// <summary>
        /// Plays the current item for the ear-training game types only; for any other game type
        /// nothing is played. async void, so exceptions from the awaited interval playback are not
        /// returned to the caller.
        /// </summary>
        async void ExecutePlayCurrentNoteCommand(object arg)
        {
			switch (CurrentGameType)
			{
			    case GameType.EarGuessNoteTreble:
				case GameType.EarGuessNoteBass:
				case GameType.EarGuessNotePractice:
					// UpdateData stores a single note for these games, so First() takes that note;
					// a bass stave selects bass playback.
					_playerHelper.PlaySemitoneOctave(CurrentNotes.First(), StaveMode == (int)ClefType.Bass);
		            break;
		        case GameType.IntervalsEar:
		            // The second note is passed as null when the item holds fewer than two notes.
		            await _playerHelper.PlayInterval(CurrentNotes.FirstOrDefault(), CurrentNotes.Length >= 2 ? CurrentNotes[1] : null, StaveMode == (int)ClefType.Bass);
		            break;
		        case GameType.ChordsEarPractice:
					// App.CurrentInstrument selects piano or guitar playback, which use
					// CurrentPianoChord or CurrentGuitarChord as set in UpdateData.
					if (App.CurrentInstrument == Instrument.Piano)
					{
						_playerHelper.PlayPianoChord(CurrentPianoChord);
					} 
					else
					{
						_playerHelper.PlayGuitarChord(CurrentGuitarChord, GameBaseViewModel.GuitarTuning, 0); 
					}
		            break;
            }
        }

        /// <summary>
        /// Maps a game type to the correct-answer and user-answer types its reviews were stored
        /// with, and returns how many stored items there are. Unlisted game types return 0. The
        /// chord, custom scale and custom chord games also return 0 when their settings view model
        /// has PracticeTypes set.
        /// </summary>
        public static int GetReviewItemsCount(GameType gameType)
        {
            switch (gameType)
            {
                case GameType.GuessNoteTreble:
                case GameType.GuessNoteBass:
                case GameType.GuessNoteTrebleAndBass:
                case GameType.GuessNotePractice:
                case GameType.GuessNoteSurvival:
			    case GameType.MarathonStaff:
                case GameType.EarGuessNoteTreble:
                case GameType.EarGuessNoteBass:
                case GameType.EarGuessNotePractice:
                    return App.GetGameReviewItems<GuessNoteCorrectAnswer, Semitone>(gameType).Count;

                case GameType.KeySignatureTrebleMajor:
                case GameType.KeySignatureTrebleMinor:
                case GameType.KeySignatureBassMajor:
                case GameType.KeySignatureBassMinor:
                    return App.GetGameReviewItems<KeySignatureCorrectAnswer, Semitone>(gameType).Count;

                case GameType.IntervalsStaff:
                case GameType.IntervalsEar:
                    return App.GetGameReviewItems<IntervalsCorrectAnswer, Zendelix.Services.AccidentalPosition>(gameType).Count;

                case GameType.ChordsStaff:
                case GameType.ChordsEarPractice:
                    // Returning 0 here makes HasNext false for these game types.
                    if (App.Locator.CustomChordsStaffAndEarSettingsViewModel.PracticeTypes)
                    {
                        return 0;
                    }

                    return App.GetGameReviewItems<ChordDto, ChordDto>(gameType).Count;

                case GameType.CustomScaleStaff:
                case GameType.CustomScale:
                    if (App.Locator.CustomScaleSettingsViewModel.PracticeTypes)
                    {
                        return 0;
                    }

                    return App.GetGameReviewItems<CustomScaleCorrectAnswer, ScaleDto>(gameType).Count;

                // TwoChords uses the same stored types as CustomChord but has no PracticeTypes
                // check.
                case GameType.TwoChords:
                    return App.GetGameReviewItems<CustomChordGameCorrectAnswer, ChordDto>(gameType).Count;
                case GameType.CustomChord:
                    if (App.Locator.CustomChordSettingsViewModel.PracticeTypes)
                    {
                        return 0;
                    }

                    return App.GetGameReviewItems<CustomChordGameCorrectAnswer, ChordDto>(gameType).Count;

                case GameType.InversionsPractice:
                    return App.GetGameReviewItems<InversionsGameCorrectAnswer, int>(gameType).Count;

                case GameType.NoteValues:
                case GameType.Rests:
                    return App.GetGameReviewItems<SymbolInfo, SymbolInfo>(gameType).Count;
            }

            return 0;
        }

        /// <summary>
        /// Picks which kind of display the review shows for a game type; unlisted types get None.
        /// </summary>
        public static ReviewInstrumentType GetInstrumentType(GameType gameType)
        {
            switch (gameType)
            {
                case GameType.GuessNoteTreble:
                case GameType.GuessNoteBass:
                case GameType.GuessNoteTrebleAndBass:
                case GameType.GuessNotePractice:
                case GameType.GuessNoteSurvival:
                case GameType.KeySignatureTrebleMajor:
                case GameType.KeySignatureTrebleMinor:
                case GameType.KeySignatureBassMajor:
                case GameType.KeySignatureBassMinor:
                case GameType.IntervalsStaff:
                case GameType.ChordsStaff:
                case GameType.CustomScaleStaff:
                case GameType.NoteValues:
			    case GameType.Rests:
			    case GameType.MarathonStaff:
                    return ReviewInstrumentType.StaffView;

                case GameType.EarGuessNoteTreble:
                case GameType.EarGuessNoteBass:
                case GameType.EarGuessNotePractice:
                case GameType.IntervalsEar:
                case GameType.ChordsEarPractice:
                    return ReviewInstrumentType.PlayButton;

                case GameType.InversionsPractice:
                case GameType.CustomScale:
                    return ReviewInstrumentType.Piano;

                // These are the game types for which UpdateData fills both CurrentPianoChord and
                // CurrentGuitarChord.
                case GameType.TwoChords:
                case GameType.CustomChord:
                    return ReviewInstrumentType.CurrentInstrument;

            }

            return ReviewInstrumentType.None;
        }

	    /// <summary>
	    /// Sorts the wrong answers by Count in descending order and keeps the first three, turning
	    /// each into a chart entry valued at its count and labelled by labelFunction. For example,
	    /// counts 1, 4, 2 and 3 give entries 4, 3 and 2, coloured by rank. OrderByDescending is
	    /// stable, so tied counts keep their input order. Fewer than three wrong answers give fewer
	    /// entries, and an empty list gives an empty chart.
	    /// </summary>
	    List<ChartEntry> GetEntriesFromWrongAnswers<T>(List<GameErrorItem<T>> wrongAnswers,
	        Func<GameErrorItem<T>, string> labelFunction)
		{
		    var groupedAnswers = wrongAnswers.OrderByDescending(item => item.Count).Take(3).ToList();
		    var entries = new List<ChartEntry>();

            for (var i = 0; i < groupedAnswers.Count; i++)
            {
                var answer = groupedAnswers[i];
                var entry = new ChartEntry((float)answer.Count)
                {
                    Label = labelFunction(answer),
                    ValueLabel = answer.Count.ToString(),
                    Color = _chartColors[i % _chartColors.Length],
                    TextColor = SKColors.White
                };

               entries.Add(entry); 
            }

            return entries;
		}

		/// <summary>
		/// Recounts the items, then fills the display properties for the current game type from the
		/// item at CurrentPosition. Properties that a branch does not assign keep their previous
		/// values.
		/// </summary>
		private void UpdateData()
		{
			// Recounted first, so HasNext reflects the game type being shown.
			_itemsCount = GetReviewItemsCount(CurrentGameType);

			switch (CurrentGameType)
			{
                case GameType.GuessNoteTreble:
                case GameType.GuessNoteBass:
                case GameType.GuessNoteTrebleAndBass:
                case GameType.GuessNotePractice:
                case GameType.GuessNoteSurvival:
                case GameType.MarathonStaff:
                case GameType.EarGuessNoteTreble:
                case GameType.EarGuessNoteBass:
                case GameType.EarGuessNotePractice:
                    var gameTypeNotes = App.GetGameReviewItems<GuessNoteCorrectAnswer, Semitone>(CurrentGameType);
					var noteItem = gameTypeNotes[CurrentPosition];
                    // The single note is wrapped in an array so the note games share CurrentNotes
                    // with the interval games.
                    CurrentNotes = new[] { noteItem.CorrectAnswer.SemitoneOctave };
					StaveMode = noteItem.CorrectAnswer.StaveMode;
					// Shows the semitone without its octave.
					CorrectAnswerString = $"{AppResources.CorrectLabel}: {noteItem.CorrectAnswer.SemitoneOctave.Semitone}";
					// The sharp and flat glyphs in chart labels are replaced with ASCII # and b.
					// The other branches do the same wherever they apply the replacement.
					ChartEntries = GetEntriesFromWrongAnswers(noteItem.WrongAnswers, item => item.UserAnswer.Name.Replace("♯", "#").Replace("♭", "b"));
					break;

                case GameType.KeySignatureTrebleMajor:
                case GameType.KeySignatureTrebleMinor:
                case GameType.KeySignatureBassMajor:
                case GameType.KeySignatureBassMinor:               
					var gameTypeKeySignatures = App.GetGameReviewItems<KeySignatureCorrectAnswer, Semitone>(CurrentGameType);
					var keySignature = gameTypeKeySignatures[CurrentPosition];
					// For key signatures the clef comes from the game type, not from the stored
					// item.
					StaveMode = CurrentGameType == GameType.KeySignatureBassMajor || CurrentGameType == GameType.KeySignatureBassMinor ? (int)ClefType.Bass : (int)ClefType.Treble;                    
					// When the item has no signature, CurrentSignature keeps whatever value it
					// held before.
					if (keySignature.CorrectAnswer.CurrentSignature != null)
					{
					    CurrentSignature = _scaleService.FormatScaleById(keySignature.CorrectAnswer.CurrentSignature.ScaleId, keySignature.CorrectAnswer.CurrentSignature.Note);
					}
                    
					CorrectAnswerString = $"{AppResources.CorrectLabel}: {keySignature.CorrectAnswer.CurrentSemitone}";  
		            ChartEntries = GetEntriesFromWrongAnswers(keySignature.WrongAnswers, item => item.UserAnswer.Name.Replace("♯", "#").Replace("♭", "b"));
				    break;

                case GameType.IntervalsStaff:
                case GameType.IntervalsEar:
                    var gameTypeIntervals = App.GetGameReviewItems<IntervalsCorrectAnswer, Zendelix.Services.AccidentalPosition>(CurrentGameType);
                    var intervalItem = gameTypeIntervals[CurrentPosition];
                    StaveMode = intervalItem.CorrectAnswer.StaveMode;
                    CurrentNotes = intervalItem.CorrectAnswer.CurrentNotes;
                    CorrectAnswerString = AppResources.CorrectLabel + ": " + NoteService.ToIntervalName(intervalItem.CorrectAnswer.Interval);
                    ChartEntries = GetEntriesFromWrongAnswers(intervalItem.WrongAnswers, item => NoteService.ToIntervalName(item.UserAnswer));
                    break;

                case GameType.ChordsStaff:
                case GameType.ChordsEarPractice:
                    var gameTypeChords = App.GetGameReviewItems<ChordDto, ChordDto>(CurrentGameType);
                    var chordItem = gameTypeChords[CurrentPosition];

                    var chordsSettings = App.Locator.CustomChordsStaffAndEarSettingsViewModel;
                    // The clef comes from the current settings, not from the stored item; any clef
                    // other than Treble is shown as Bass.
                    StaveMode = chordsSettings.CurrentClef == ClefType.Treble ? (int)ClefType.Treble : (int)ClefType.Bass;

                    var chordDescriptor = _chordService.FindById(chordItem.CorrectAnswer.DescriptorId);
	                var tempChord = new Chord(chordDescriptor, chordItem.CorrectAnswer.RootSemitone);
	                CurrentChord = tempChord;
                    // '|' characters are removed from the chord's long name.
                    CorrectAnswerString = $"{AppResources.CorrectLabel}: {tempChord.Root} {tempChord.Descriptor.LongName.Replace("|", "")}";
                    CurrentPianoChord = chordDescriptor.ToEventChord(tempChord.Root);

					// Takes the first fingering the guitar chords service returns for the chord's
					// formula.
					CurrentGuitarChord = _guitarChordsService.GetAllChordFingerings(chordDescriptor.ToFormula(CurrentChord.Root))[0];
                    ChartEntries = GetEntriesFromWrongAnswers(chordItem.WrongAnswers, item =>
                    {
                        // The lambda reuses the captured tempChord local. CurrentChord already
                        // holds the correct chord, so overwriting the local here does not change
                        // it.
                        tempChord = new Chord(_chordService.FindById(item.UserAnswer.DescriptorId), item.UserAnswer.RootSemitone);
                        return $"{tempChord.Root} {tempChord.Descriptor.LongName.Replace("|", "")}".Replace("♯", "#").Replace("♭", "b");
                    });
                    break;

                case GameType.CustomScaleStaff:
                case GameType.CustomScale:
                    var gameTypeCustomScales = App.GetGameReviewItems<CustomScaleCorrectAnswer, ScaleDto>(CurrentGameType);
                    var scaleItem = gameTypeCustomScales[CurrentPosition];
			        // The scale is rebuilt from the stored scale id and root, for both the piano
			        // view and the label.
			        var scale = _scaleService.FormatScaleById(scaleItem.CorrectAnswer.ScaleId, scaleItem.CorrectAnswer.Root);

                    StaveMode = scaleItem.CorrectAnswer.StaveMode;
			        CurrentPianoScale = scale;
                    CorrectAnswerString = AppResources.CorrectLabel + ": " + scale.FormattedWithNote.Name + " " + scale.Name;
                    ChartEntries = GetEntriesFromWrongAnswers(scaleItem.WrongAnswers, item =>
                    {
                        var currentScale = _scaleService.FormatScaleById(item.UserAnswer.ScaleId, item.UserAnswer.Note);
                        return (currentScale.FormattedWithNote.Name + " " + currentScale.Name).Replace("♯", "#").Replace("♭", "b");
                    });
                    break;

                case GameType.TwoChords:
			    case GameType.CustomChord:
			        var gameTypeTwoChords = App.GetGameReviewItems<CustomChordGameCorrectAnswer, ChordDto>(CurrentGameType);
			        var twoChordsItem = gameTypeTwoChords[CurrentPosition];
                    // Unlike the chord games above, these games stored the piano and guitar chords
                    // on the item itself.
                    CurrentPianoChord = twoChordsItem.CorrectAnswer.CurrentPianoChord;
                    CurrentGuitarChord = twoChordsItem.CorrectAnswer.CurrentGuitarChord;
			        var chord = new Chord(_chordService.FindById(twoChordsItem.CorrectAnswer.CurrentChordDescriptorId), twoChordsItem.CorrectAnswer.Root);
			        CorrectAnswerString = $"{AppResources.CorrectLabel}: {chord.Root} {chord.Descriptor.LongNames[0]}";
                    ChartEntries = GetEntriesFromWrongAnswers(twoChordsItem.WrongAnswers, item =>
                    {
                        var currentChord = new Chord(_chordService.FindById(item.UserAnswer.DescriptorId), item.UserAnswer.RootSemitone);
                        // CustomChord labels show only the chord type's name. TwoChords labels
                        // also show the root, with '|' removed and accidentals converted.
                        if (CurrentGameType != GameType.TwoChords)
                        {
                            return currentChord.Descriptor.LongNames[0];
                        }

                        return
                            $"{currentChord.Root} {currentChord.Descriptor.LongNames[0].Replace("|", "")}"
                                .Replace("♯", "#")
                                .Replace("♭", "b");
                    });
			        break;

                case GameType.InversionsPractice:
                    var gameTypeInversion= App.GetGameReviewItems<InversionsGameCorrectAnswer, int>(CurrentGameType);
                    var inversionItem = gameTypeInversion[CurrentPosition];
                    var inversionDescriptor = _chordService.FindById(inversionItem.CorrectAnswer.DescriptorId);
                    // The stored inversion is passed in, and the label shows the Inversion of the
                    // resulting chord.
                    CurrentPianoChord = inversionDescriptor.ToEventChord(inversionItem.CorrectAnswer.Root, null, inversionItem.CorrectAnswer.Inversion);
                    CorrectAnswerString = $"{AppResources.CorrectLabel}: {inversionItem.CorrectAnswer.Root} {inversionDescriptor.LongName} ({CurrentPianoChord.Inversion})";
                    ChartEntries = GetEntriesFromWrongAnswers(inversionItem.WrongAnswers,
                        item => LocalizationHelper.GetInversionText(item.UserAnswer));
                    break;
                case GameType.NoteValues:
			    case GameType.Rests:
                    var symbolItem = App.GetGameReviewItems<SymbolInfo, SymbolInfo>(CurrentGameType)[CurrentPosition];
                    CurrentSymbol = symbolItem.CorrectAnswer;
                    // For symbol games the text is the duration string alone, with no "correct"
                    // label in front.
                    CorrectAnswerString = symbolItem.CorrectAnswer.DurationStringValue;
			        ChartEntries = GetEntriesFromWrongAnswers(symbolItem.WrongAnswers,
			            item => item.UserAnswer.DurationStringValue);
			        break;
                // These game types have no review data here, so every display property keeps its
                // previous value.
                case GameType.MajorOrMinorStaff:
                case GameType.MinorOrMajor:
                case GameType.Major:
                case GameType.Minor:
                case GameType.PlayChord:
                case GameType.PlayScale:
                    break;

            }
        }
	}
}
