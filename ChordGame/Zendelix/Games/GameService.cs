/*
 * Picks random quiz targets for music-training games (chords, scales, single notes, intervals, key
 * signatures, rhythm symbols) and checks the player's answers against them. Each New/Generate
 * method overwrites the shared "current" state: chord descriptor, root, formula, guitar
 * fingerings, notes, scale and answer list. The properties expose that state, and AreCorrectNotes,
 * IsGuitarChord and NoteEquals read it, so the matching New call must come before any check. The
 * chord, scale and guitar services are resolved once and shared by all instances, while the random
 * generator and all game state belong to each instance. NewSignature also needs InitSignature to
 * have been called first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Enums;
using ChordGame;
using ChordGame.Models;
using ChordGame.Helpers;
using Zendelix.Sequencer;
using Zendelix.Services;
using Zendelix.Services.Scales;
using ChordIQLocalization;

namespace Zendelix.Games
{
    public class GameService
    {
        /// <summary>
        /// These three static services are set only by the static constructor and are shared by
        /// every GameService instance.
        /// </summary>
        private static readonly ChordService _chordService;
        private static readonly ScaleService _scaleService;
        private static readonly GuitarChordsService _guitarChordsService;

        private Random _random = new Random();
        private AccidentalPosition _interval;
        /// <summary>
        /// Holds only the major and minor descriptors, added in the constructor, so _random.Next(0,
        /// 2) picks one of the two.
        /// </summary>
        private List<ChordDescriptor> _chords = new List<ChordDescriptor>();
        /// <summary>
        /// Keyed by chord descriptor Id, not scale Id; major maps to the major scale and minor to
        /// the natural minor. GenerateRoot reads positions 0 to 11, so each array needs at least
        /// twelve entries.
        /// </summary>
        private Dictionary<int, Semitone[]> _scaleSemitones = new Dictionary<int, Semitone[]>(); 
        /// <summary>
        /// The answer options for the current turn: GenerateTwoChords refills this list, and the
        /// library methods replace it with a new list.
        /// </summary>
        private List<Chord> _chordSemitones = new List<Chord>();
        /// <summary>
        /// Compared modulo 12 in AreCorrectNotes, and also used to look up fingerings and the
        /// inversion range.
        /// </summary>
        private int[] _currentFormula;
        private Semitone _currentSignature;
        private SemitoneOctave _currentNote;
        /// <summary>
        /// Assigned only by NewInterval; it holds whichever interval note is not in _currentNote.
        /// </summary>
        private SemitoneOctave _currentNote2;
        private int _currentOctave;
        private ChordDescriptor _currentChord;
        private EventChord _currentEventChord;
        private Dictionary<SymbolType, List<SymbolInfo>> _symbols;
        private Scale _currentScale;
        private Semitone _currentRoot;
        private IList<GuitarChordsService.GuitarChordDescriptor> _guitarChords;
		/// <summary>
		/// Filled by InitSignature; NewSignature draws a random key from it and returns that key's
		/// scale.
		/// </summary>
		private Dictionary<Semitone, Scale> _signatures;
		private ScaleService.ScaleStaffMode _mode;

        public AccidentalPosition Interval
        {
            get
            {
                return _interval;
            }
        }

        public List<Chord> ChordSemitones
        {
            get
            {
                return _chordSemitones;
            }
        }

        public int[] CurrentFormula
        {
            get { return _currentFormula; }
        }

        public Semitone CurrentSignature
        {
            get { return _currentSignature; }
        }

        public SemitoneOctave CurrentNote
        {
            get { return _currentNote; }
        }

        public SemitoneOctave CurrentNote2
        {
            get { return _currentNote2; }
        }

        public int CurrentOctave
        {
            get { return _currentOctave; }
        }

        public ChordDescriptor CurrentChord
        {
            get { return _currentChord; }
        }

        public SymbolInfo CurrentSymbol
        {
            get; private set;
        }

        public EventChord CurrentEventChord
        {
            get
            {
                return _currentEventChord;
            }
        }

        public Dictionary<SymbolType, List<SymbolInfo>> Symbols
        {
            // Built on first access and then cached, so every later call returns the same
            // dictionary and lists.
            get { return _symbols ?? (_symbols = InitAllSymbols()); }
        }

        public bool IsMajor
        {
            get { return CurrentChord.Id == _chordService.Major.Id; }
        }

        public bool IsMinor
        {
            get { return CurrentChord.Id == _chordService.Minor.Id; }
        }

        public bool IsFirstChord
        {
            // Matches both the descriptor Id and the root, so a minor chord on the same root does
            // not count. ChordSemitones must hold at least one entry, and IsSecondChord needs two.
            get { return CurrentChord.Id == ChordSemitones[0].Descriptor.Id && CurrentRoot.Equals(ChordSemitones[0].Root); }
        }

        public bool IsSecondChord
        {
            get { return CurrentChord.Id == ChordSemitones[1].Descriptor.Id && CurrentRoot.Equals(ChordSemitones[1].Root); }
        }

        public Scale CurrentScale
        {
            get { return _currentScale; }
            set { _currentScale = value; }
        }

        public Semitone CurrentRoot
        {
            get { return _currentRoot; }
        }

        public IList<GuitarChordsService.GuitarChordDescriptor> GuitarChords
        {
            get
            {
                return _guitarChords;
            }
        }

        /// <summary>
        /// Runs once before the first use of the class and resolves the services from the shared
        /// container.
        /// </summary>
        static GameService()
        {
            _chordService = Container.Instance.Resolve<ChordService>();
            _scaleService = Container.Instance.Resolve<ScaleService>();
            _guitarChordsService = Container.Instance.Resolve<GuitarChordsService>();
        }

        /// <summary>
        /// Each chord Id is paired with the scale that GenerateRoot draws roots from, so both
        /// entries must exist before any Major/Minor turn.
        /// </summary>
        public GameService()
        {
            // Create a list of all chords
            _chords.Add(_chordService.Major);
            _chords.Add(_chordService.Minor);

            // Load the semitones for each scale
            _scaleSemitones[_chordService.Major.Id] = _scaleService.ScaleSemitones(_scaleService.Major.Id);
            _scaleSemitones[_chordService.Minor.Id] = _scaleService.ScaleSemitones(_scaleService.NaturalMinor.Id);
        }

        /// <summary>
        /// Draws a root from the first twelve entries of the scale for chordId and redraws while it
        /// equals the current root, so two consecutive turns never share a root.
        /// </summary>
        private Semitone GenerateRoot(int chordId)
        {
            var root = _scaleSemitones[chordId][_random.Next(0, 12)];
            while (root.Equals(_currentRoot))
                root = _scaleSemitones[chordId][_random.Next(0, 12)];
            return root;
        }


        /// <summary>
        /// Draws two chords, each major or minor by chance, so both can be the same type. The
        /// second root differs from the first because _currentRoot is updated inside the loop. The
        /// formula and fingerings that remain describe the second chord.
        /// </summary>
        public void GenerateTwoChords()
        {
            _chordSemitones.Clear();

            for (var i = 0; i < 2; i++)
            {
                _currentChord = _chords[_random.Next(0, 2)];
                _currentRoot = GenerateRoot(_currentChord.Id);
                _chordSemitones.Add(new Chord(null, null) { Descriptor = _currentChord, Root = _currentRoot });
            }

            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);
        }

        /// <summary>
        /// Makes one of the two stored chords the target; GenerateTwoChords must have filled the
        /// list first.
        /// </summary>
        public void NewTwoChordTurn()
        {
            var chord = _chordSemitones[_random.Next(0, 2)];
            _currentChord = chord.Descriptor;
            _currentRoot = chord.Root;
            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);
        }

        public Chord NewChordForStaffAndEarView(ChordsUserLibraryDto library, ClefType type, bool typesMode)
        {
            // A chord stored with several guitar fingerings would appear several times, so entries
            // are reduced to one per descriptor and root pair before the draw. Piano libraries use
            // their chord list as it is.
            var libraryChords = library.LibraryInstrument != Instrument.Piano
                ? library.GuitarChords.Select(chord => chord.ChordDto)
                    .DistinctBy(item => new {item.DescriptorId, item.RootSemitone})
                : library.Chords;
            // Materialised once so the random index and the lookup use the same sequence; an empty
            // library makes Next return 0 and the index then throws.
            var uniqueLibraryChords = libraryChords.ToArray();
            var randomIndex = _random.Next(0, uniqueLibraryChords.Length);
            _currentChord = _chordService.FindById(uniqueLibraryChords[randomIndex].DescriptorId);
            _currentRoot = uniqueLibraryChords[randomIndex].RootSemitone;
            _currentFormula = _currentChord.ToFormula(_currentRoot);

            var generatedChord = new Chord(_currentChord, _currentRoot);
            var chordsToSearch = uniqueLibraryChords.Select(chordDto =>
                new Chord(_chordService.FindById(chordDto.DescriptorId), chordDto.RootSemitone)).ToList();
            if (typesMode)
            {
                // Types mode gives one answer per chord type; otherwise the chord service's
                // similar-chord search runs over the library with 6 as its limit argument.
                _chordSemitones = PrepareAnswersChordTypes(chordsToSearch);
            }
            else
            {
                _chordSemitones = _chordService.FindSimilarChords(generatedChord, chordsToSearch, 6);
            }

            // Every answer gets octave 2 under a bass clef and 4 otherwise.
            _chordSemitones.ForEach(t => t.Octave = type == ClefType.Bass ? 2 : 4);

            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _currentEventChord = _currentChord.ToEventChord(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);

            return generatedChord;
        }

        public void NewMajorMinorTurn()
        {
            _currentChord = _chords[_random.Next(0, 2)];
            _currentRoot = GenerateRoot(_currentChord.Id);
            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);
        }

        /// <summary>
        /// An input that is already an array is used directly; otherwise it is copied once, so the
        /// count and the pick agree.
        /// </summary>
        public void NewScale(IEnumerable<ScaleDto> scales)
        {
            var arrScales = scales as ScaleDto[] ?? scales.ToArray();
            var randomIndex = _random.Next(0, arrScales.Length);
            var randomScale = arrScales[randomIndex];
            _currentRoot = randomScale.Note;
            CurrentScale = _scaleService.FormatScaleById(randomScale.ScaleId, _currentRoot);
            _currentFormula = CurrentScale.FormulaAsInts;
        }

        /// <summary>
        /// Same draw as NewScale, but it returns the chosen index so the caller can find the
        /// matching ScaleDto.
        /// </summary>
        public int NewScaleFromLibrary(IEnumerable<ScaleDto> scales)
        {
            var arrScales = scales as ScaleDto[] ?? scales.ToArray();
            var randomIndex = _random.Next(0, arrScales.Length);
            var randomScale = arrScales[randomIndex];
            _currentRoot = randomScale.Note;
            CurrentScale = _scaleService.FormatScaleById(randomScale.ScaleId, randomScale.Note);
            _currentFormula = CurrentScale.FormulaAsInts;
            return randomIndex;
        }

        /// <summary>
        /// The root index is drawn even when forceSemitone is given. The chords sequence is
        /// enumerated twice, once by Count and once by ElementAt, so it should return the same
        /// items each time.
        /// </summary>
        public void NewChordFromList(IEnumerable<ChordDescriptor> chords, Semitone forceSemitone = null)
        {
            var semitonesCount = Semitone.Values.Length;
            var randomIndex = _random.Next(0, semitonesCount);
            _currentChord = chords.ElementAt(_random.Next(0, chords.Count()));
            _currentRoot = forceSemitone ?? Semitone.Values[randomIndex];
            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);
        }

        public Chord NewChordFromLibrary(ChordsUserLibraryDto library, bool typesMode = false)
        {
            // The index ranges over ChordsCount but is used on Chords or GuitarChords, so
            // ChordsCount must equal the length of the list in use. For guitar the draw covers all
            // fingering entries, unlike the deduplicated answer list below.
            var randomIndex = _random.Next(0, library.ChordsCount);
            var chordObject = library.LibraryInstrument == Instrument.Piano
                ? library.Chords[randomIndex]
                : library.GuitarChords[randomIndex].ChordDto;
            _currentChord = _chordService.FindById(chordObject.DescriptorId);
            _currentRoot = chordObject.RootSemitone;
            _currentFormula = _currentChord.ToFormula(_currentRoot);

            var libraryChords = library.LibraryInstrument != Instrument.Piano
                ? library.GuitarChords.Select(guitarChord => guitarChord.ChordDto)
                    .DistinctBy(item => new {item.DescriptorId, item.RootSemitone})
                : library.Chords;

            var generatedChord = new Chord(_currentChord, _currentRoot);
            // For guitar libraries the fingerings come from the library entries that match this
            // chord. Other non-piano instruments keep the fingerings from the previous turn.
            if (library.LibraryInstrument == Instrument.Guitar)
            {
                _guitarChords = library.GuitarChords.Where(chord => chord.ChordDto.Equals(chordObject))
                    .Select(chord => chord.GuitarChordDescriptor).ToList();
            }

            var chordsToSearch = libraryChords.Select(chordDto =>
                new Chord(_chordService.FindById(chordDto.DescriptorId), chordDto.RootSemitone)).ToList();
            if (typesMode)
            {
                _chordSemitones = PrepareAnswersChordTypes(chordsToSearch);
            }
            else
            {
                // The similar-chord search gets 9 as its limit argument here, where
                // NewChordForStaffAndEarView passes 6.
                _chordSemitones = _chordService.FindSimilarChords(generatedChord, chordsToSearch, 9);
            }
            
            return generatedChord;
        }

        /// <summary>
        /// Keeps the first chord seen for each descriptor Id, then orders by the number of notes in
        /// that chord built on C, then by long name. For example, a three-note type sorts before a
        /// four-note type.
        /// </summary>
        private List<Chord> PrepareAnswersChordTypes(IList<Chord> availableChords)
        {
            return availableChords.GroupBy(chord => chord.Descriptor.Id)
                .Select(group => group.First())
                .OrderBy(chord => _chordService.FindById(chord.Descriptor.Id).ToFormula(Semitone.C).Length)
                .ThenBy(chord => chord.Descriptor.LongName)
                .ToList();
        }

        public void NewChordWithInversion(IEnumerable<ChordDto> chords)
        {
            var arrChords = chords as ChordDto[] ?? chords.ToArray();
            var randomIndex = _random.Next(0, arrChords.Length);
            _currentChord = _chordService.FindById(arrChords[randomIndex].DescriptorId);
            _currentRoot = arrChords[randomIndex].RootSemitone;
            _currentFormula = _currentChord.ToFormula(_currentRoot);

            // Any inversion up to the note count is possible: a three-note formula gives inversion
            // 0, 1 or 2.
            var randomInversion = _random.Next(0, _currentFormula.Length);
            _currentEventChord = _currentChord.ToEventChord(_currentRoot, null, randomInversion);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);
        }

        public void NewMajor(Semitone forceSemitone = null)
        {
            _currentChord = _chordService.Major;
            // A given forceSemitone skips GenerateRoot, so it may repeat the previous root.
            _currentRoot = forceSemitone ?? GenerateRoot(_currentChord.Id);
            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);

            NoteService.indexesToNoteNames(_currentFormula);
        }

        public void NewMinor(Semitone forceSemitone = null)
        {
            _currentChord = _chordService.Minor;
            _currentRoot = forceSemitone ?? GenerateRoot(_currentChord.Id);
            _currentFormula = _currentChord.ToFormula(_currentRoot);
            _guitarChords = _guitarChordsService.GetAllChordFingerings(_currentFormula);

            NoteService.indexesToNoteNames(_currentFormula);
        }

        /// <summary>
        /// The base octave is 2 for bass and 4 otherwise, plus a random 0 or 1, so bass notes fall
        /// in octaves 2–3 and treble notes in 4–5. A null semitone list means all semitones.
        /// </summary>
        public void NewNote(ClefType type, IEnumerable<Semitone> semitones = null)
        {
            if (semitones == null) semitones = Semitone.Values;
            var arrSemitones = semitones as Semitone[] ?? semitones.ToArray();

            var semitonesCount = arrSemitones.Length;
            var semitoneIndex = _random.Next(0, semitonesCount);
            var semitoneNote = arrSemitones[semitoneIndex];

            var randomOctave = _random.Next(0, 2);
            int octave;
            if (type == ClefType.Bass)
            {
                octave = 2;
            }
            else
            {
                octave = 4;
            }

            _currentNote = new SemitoneOctave(semitoneNote, octave + randomOctave);
        }

        public void NewNote(int startOctave, int endOctave, IEnumerable<Semitone> semitones = null)
        {
            if (semitones == null) semitones = Semitone.Values;
            var arrSemitones = semitones as Semitone[] ?? semitones.ToArray();

            var semitonesCount = arrSemitones.Length;
            var semitoneIndex = _random.Next(0, semitonesCount);
            var semitoneNote = arrSemitones[semitoneIndex];

            // Next excludes its upper bound, hence the +1: with 3 and 5 the octave is 3, 4 or 5.
            var octave = _random.Next(startOctave, endOctave + 1);

            _currentNote = new SemitoneOctave(semitoneNote, octave);
        }

        /// <summary>
        /// Also sets _interval as a side effect. With randomOctave fixed at 0, the first note is
        /// always in octave 2 (bass) or 4 (otherwise).
        /// </summary>
        private SemitoneOctave GenerateNewInterval(ClefType type, IEnumerable<Semitone> semitones, IEnumerable<AccidentalPosition> intervals)
        {
            var arrSemitones = semitones as Semitone[] ?? semitones.ToArray();
            var arrIntervals = intervals as AccidentalPosition[] ?? intervals.ToArray();

            var semitonesCount = arrSemitones.Length;
            var semitoneIndex = _random.Next(0, semitonesCount);
            var semitoneNote = arrSemitones[semitoneIndex];
            var randomOctave = 0;

            _interval = arrIntervals[_random.Next(0, arrIntervals.Length)];

            int octave;
            if (type == ClefType.Bass)
            {
                octave = 2;
            }
            else
            {
                octave = 4;
            }

            return new SemitoneOctave(semitoneNote, octave + randomOctave);
        }

        /// <summary>
        /// For treble the pair is redrawn until both notes are at octave 6 or below; bass pairs are
        /// never redrawn. Melodic puts the first note in CurrentNote; otherwise CurrentNote is the
        /// note reached by adding the interval.
        /// </summary>
        public void NewInterval(ClefType type, IntervalType intType, IEnumerable<Semitone> semitones, IEnumerable<AccidentalPosition> intervals)
        {
            SemitoneOctave firstNote;
            SemitoneOctave secondNote;

            do
            {
                firstNote = GenerateNewInterval(type, semitones, intervals);
                secondNote = firstNote.Add(_interval);
            } while (type == ClefType.Treble && (firstNote.Octave > 6 || secondNote.Octave > 6));

            _currentNote = intType == IntervalType.Melodic ? firstNote : secondNote;
            _currentNote2 = intType == IntervalType.Melodic ? secondNote : firstNote;
        }

		public void InitSignature(ScaleService.ScaleStaffMode mode){
			_mode = mode;
			_signatures = _scaleService.ListAllScalesForScale (_mode);
		}

		/// <summary>
		/// Needs InitSignature first; the key list is rebuilt on each call, and the index is drawn
		/// over the dictionary's Count.
		/// </summary>
		public Scale NewSignature(){
			var randomIndex = _random.Next(0, _signatures.Count);
			var signature = _signatures.Keys.ToList()[randomIndex];
			_currentSignature = signature;

			return _signatures[signature];
		}

        public bool NoteEquals(Semitone s)
        {
            return _currentNote.Semitone.Equals(s);
        }

        public bool NoteOnlyEquals(Semitone s)
        {
            // Compares only the Value members, not full Semitone equality as NoteEquals does.
            return _currentNote.Semitone.Value == s.Value;
        }


        public bool AreCorrectNotes(int[] notes)
        {
            // Sorts the caller's array in place. After sorting, notes are compared position by
            // position by pitch class, so the order of the formula matters. For example, formula
            // {0,4,7} with notes {19,12,16} sorts to {12,16,19}, which gives 0, 4 and 7 and
            // passes.
            Array.Sort(notes);
            if (_currentFormula.Length != notes.Length) return false;

            for (var i = 0; i < _currentFormula.Length; i++)
            {
                if (notes[i] % 12 != _currentFormula[i] % 12)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Tries the fingerings in order and succeeds if every position in one matches guitarNotes.
        /// After each miss top is decremented and the loop stops below zero, so at most top+1
        /// fingerings are tested; top 0 tests only the first.
        /// </summary>
        public bool IsGuitarChord(int[] guitarNotes, int top)
        {
            foreach (var guitarChord in _guitarChords)
            {
                var isCorrect = true;
                for (var i = 0; i < guitarChord.Notes.Length; i++)
                {
                    if (guitarChord.Notes[i] != guitarNotes[i])
                    {
                        isCorrect = false;
                        break;
                    }
                }
                if (isCorrect) return true;
                top--;
                if (top < 0) break;
            }
            return false;
        }

        /// <summary>
        /// Picks a random duration for the given type, or sets null if the type has no list.
        /// </summary>
        public void NewSymbol(SymbolType symbolType)
        {
            List<SymbolInfo> symbols;
            if (Symbols.TryGetValue(symbolType, out symbols) == true)
            {
                var randomIndex = _random.Next(0, symbols.Count);
                CurrentSymbol = symbols[randomIndex];
            }
            else
            {
                CurrentSymbol = null;
            }
        }

        /// <summary>
        /// Gives every SymbolType value the same nine durations, -1 to 7, labelled "2" down to
        /// "1/128"; each step halves the label's value.
        /// </summary>
        private Dictionary<SymbolType, List<SymbolInfo>> InitAllSymbols()
        {
            Dictionary<SymbolType, List<SymbolInfo>> symbols = new Dictionary<SymbolType, List<SymbolInfo>>();

            foreach (SymbolType symbolType in Enum.GetValues(typeof(SymbolType)))
            {
                symbols.Add(symbolType, new List<SymbolInfo>()
                {
                    new SymbolInfo() { Duration = -1, DurationStringValue = "2", Type = symbolType },
                    new SymbolInfo() { Duration = 0, DurationStringValue = "1", Type = symbolType },
                    new SymbolInfo() { Duration = 1, DurationStringValue = "1/2", Type = symbolType },
                    new SymbolInfo() { Duration = 2, DurationStringValue = "1/4", Type = symbolType },
                    new SymbolInfo() { Duration = 3, DurationStringValue = "1/8", Type = symbolType },
                    new SymbolInfo() { Duration = 4, DurationStringValue = "1/16", Type = symbolType },
                    new SymbolInfo() { Duration = 5, DurationStringValue = "1/32", Type = symbolType },
                    new SymbolInfo() { Duration = 6, DurationStringValue = "1/64", Type = symbolType },
                    new SymbolInfo() { Duration = 7, DurationStringValue = "1/128", Type = symbolType }
                });
            }

            return symbols;
        }

        /// <summary>
        /// Produces count notes with octaves in the inclusive range. A note is redrawn while its
        /// Note matches the previous note's, so neighbours always differ there. The first note is
        /// unrestricted because the null-conditional comparison is against null. Every note starts
        /// with Correct false.
        /// </summary>
        public MarathonNote[] GetMarathonNotes(int count, int bottomOctave, int topOctave)
        {
            var notes = new List<MarathonNote>();

            SemitoneOctave previousNote = null;
            for (int i = 0; i < count; i++)
            {
                SemitoneOctave randomNote = null;
                while (randomNote == null)
                {
                    var octave = _random.Next(bottomOctave, topOctave + 1);
                    var semitoneIndex = _random.Next(0, Semitone.Values.Length);
                    var semitone = Semitone.Values[semitoneIndex];
                    randomNote = new SemitoneOctave(semitone, octave);
                    if (randomNote.Semitone.Note == previousNote?.Semitone?.Note) randomNote = null;
                }

                notes.Add(new MarathonNote() { SemitoneOctave = randomNote, Correct = false });
                previousNote = randomNote;
            }

            return notes.ToArray();
        }
    }
}
