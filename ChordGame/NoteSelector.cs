/*
 * A Xamarin.Forms view that lets the player pick a note. It shows either a grid of seven sharp,
 * seven natural and seven flat cells, or a piano or guitar chosen by App.CurrentInstrument. A tap
 * either goes out through NoteSelected or, in toggle mode, flips the cell's IsWrongAnswer flag and
 * reports the whole selection through SemitoneSelectionChanged. IsWrongAnswer serves as the
 * highlight and selection mark throughout. Callers push a highlight back in through
 * HighlightedSemitone, which routes it to the grid, piano or guitar by the current mode. The grid
 * is built once and only resized on later size changes, while the instrument layout is rebuilt on
 * every size change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Helper;
using Zendelix.Sequencer;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
    public class NoteSelector : ContentView
    {
        private const float Padding = 5;
        private const float LargeSpacing = 10;
        private const float SmallSpacing = 5;
        private StackLayout _sharpRow;
        private StackLayout _normalRow;
        private StackLayout _flatRow;
        /// <summary>
        /// Cell currently marked by HighlightGridSemitone; ScanForNote sets it as a side effect of
        /// a match.
        /// </summary>
        private NoteCell _lastHighlightedItem;
        private bool _rowsSet;
        private PianoViewWrapper _pianoViewWrapper;
        private InstrumentEditorWrapper _instrumentEditorWrapper;
        /// <summary>
        /// Starts as NoteGrid in toggle mode, otherwise from App.NoteSelectorMode; the mode button
        /// can switch it to NoteGrid.
        /// </summary>
        private NoteSelectorMode _noteSelectorMode;
        private readonly bool _toggleMode;

        /// <summary>
        /// Cells whose semitone is not in this list are drawn with opacity 0; defaults to every
        /// entry of Semitone.Values.
        /// </summary>
        private readonly List<Semitone> _allowedSemitones;
        /// <summary>
        /// Semitones currently marked in the grid, in tap order for toggles or in row order
        /// (naturals, flats, sharps) after InitWithSemitones; handed by reference to
        /// SemitoneSelectionChanged.
        /// </summary>
        private readonly List<Semitone> _selectedSemitones;

        public Action<Semitone> NoteSelected { get; set; }

        public bool PlayOnTap { get; set; }

        public Action<IEnumerable<Semitone>> SemitoneSelectionChanged { get; set; }

        public NoteSelector(bool toggleMode = false, IEnumerable<Semitone> allowedSemitones = null)
        {
            // Toggle mode works only on grid cells, so it ignores the saved App.NoteSelectorMode.
            _noteSelectorMode = toggleMode ? NoteSelectorMode.NoteGrid : App.NoteSelectorMode;
            _toggleMode = toggleMode;
            _selectedSemitones = new List<Semitone>();
            _allowedSemitones = allowedSemitones != null ? allowedSemitones.ToList() : Semitone.Values.ToList();
            // Set before SetupUserInterface because GetNoteGrid reads its rows from this view
            // model.
            BindingContext = new NotesViewModel();
            SetupUserInterface();
            // Runs again on every resize so grid cells or instrument widths follow the new Width
            // and Height.
            SizeChanged += (s, e) => SetupUserInterface();
        }

        private void SetupUserInterface()
        {
            if (_noteSelectorMode == NoteSelectorMode.NoteGrid)
            {
                // Rows are created once; later calls only resize the existing cells, which keeps
                // their marks.
                if (_sharpRow == null)
                {
                    Content = GetNoteGrid();
                }
                UpdateNoteGridSize();
            }
            else
            {
                // A new layout and wrapper are created on each call, so any highlight on the
                // previous wrapper is discarded.
                Content = GetInstrumentLayout();
            }
        }

        private RelativeLayout GetInstrumentLayout()
        {
            var content = new RelativeLayout();

            switch (App.CurrentInstrument)
            {
                case Instrument.Piano:
                    _pianoViewWrapper = new PianoViewWrapper
                    {
                        IsAutoScroll = false,
                        IsToggleKeyMode = true,
                        OnlyOneKeyToggle = true,
                        ShowOnlyOneOctave = true,
                        PlayOnTap = PlayOnTap,
                        OctaveWidth = (float)Width
                    };
                    // Full width and vertically centred: a parent height of 300 and a piano height
                    // of 120 give y = 90. The SizeChanged handler below reruns layout because that
                    // y depends on the piano's own height.
                    content.Children.Add(_pianoViewWrapper,
                        Constraint.Constant(0),
                        Constraint.RelativeToParent(p => (p.Height - _pianoViewWrapper.Height) / 2),
                        Constraint.RelativeToParent(p => p.Width));
                    _pianoViewWrapper.SizeChanged += (sender, args) => content.ForceLayout();
                    _pianoViewWrapper.PianoKeyPressed =
                        (octave, key) =>
                        {
                            // Keys are parsed with sharp spelling, so an accidental reaches
                            // NoteSelected as a sharp.
                            var semitone = Semitone.ParseNote(key, AccidentalType.Sharp);
                            NoteSelected?.Invoke(semitone);
                        };
                    break;

                case Instrument.Guitar:
                    _instrumentEditorWrapper = new InstrumentEditorWrapper("Guitar",
                        App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings,
                        App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray(), false)
                    {
                        FretsToShowCount = 6,
                        IsViewMode = false,
                        OnlyOneNoteToggle = true,
                        PlayOnTap = PlayOnTap
                    };
                    content.Children.Add(_instrumentEditorWrapper,
                        Constraint.Constant(0), Constraint.Constant(0),
                        Constraint.RelativeToParent(p => p.Width),
                        Constraint.RelativeToParent(p => p.Height));
                    _instrumentEditorWrapper.SizeChanged += (sender, args) => content.ForceLayout();
                    _instrumentEditorWrapper.NotesChanged = notes =>
                    {
                        // NotesChanged gives one value per string, with -1 for strings not
                        // pressed; the first pressed value is used, and an update with every value
                        // at -1 is ignored.
                        var pressedNotes = notes.Where(item => item != -1);
                        if (!pressedNotes.Any())
                        {
                            return;
                        }
                        var semitone = Semitone.ParseNote(pressedNotes.First(), AccidentalType.Sharp);
                        NoteSelected?.Invoke(semitone);
                    };
                    break;
            }

            // Button that leaves instrument mode; the choice is saved in App.NoteSelectorMode, so
            // selectors created later without toggle mode also open as a grid.
            _modeToggle = new GameButton();
            _modeToggle.Button.Padding = new Thickness(10, 10);
            // Label is built from the names of the first three natural notes.
            _modeToggle.Button.Text = Semitone.C.Name + ", " + Semitone.D.Name + ", " + Semitone.E.Name + " ...";
            _modeToggle.Button.BackgroundColor = Colors.MajorButtonColor;
            _modeToggle.TouchEnded += (sender, args) =>
            {
                _noteSelectorMode = NoteSelectorMode.NoteGrid;
                App.NoteSelectorMode = _noteSelectorMode;
                SetupUserInterface();
            };
            // Pinned 5 units from the right edge at 85% of the height; x depends on the button's
            // own width, hence the ForceLayout on its SizeChanged.
            content.Children.Add(_modeToggle,
                Constraint.RelativeToParent(p => p.Width - _modeToggle.Width - SmallSpacing),
                Constraint.RelativeToParent(p => p.Height * 0.85), null, null);
            _modeToggle.SizeChanged += (sender, args) => content.ForceLayout();
            return content;
        }

        private void UpdateNoteGridSize()
        {
            // Seven cells share the width minus six 5-unit gaps and 10 more, the 5-unit padding on
            // each side; three rows share the height minus two 10-unit gaps and the same 10. For
            // example, Width 400 gives 360/7 ≈ 51.4 and Height 300 gives 270/3 = 90.
            var widthRequest = (Width - LargeSpacing - SmallSpacing*6)/7;
            var heightRequest = (Height - LargeSpacing - LargeSpacing*2)/3;

            foreach (var child in _sharpRow.Children)
            {
                child.WidthRequest = widthRequest;
                child.HeightRequest = heightRequest;
            }
            foreach (var child in _normalRow.Children)
            {
                child.WidthRequest = widthRequest;
                child.HeightRequest = heightRequest;
            }
            foreach (var child in _flatRow.Children)
            {
                child.WidthRequest = widthRequest;
                child.HeightRequest = heightRequest;
            }
        }

        /// <summary>
        /// Stacks three horizontal rows from the view model, sharps on top, naturals in the middle
        /// and flats at the bottom, so each column holds one letter's three spellings.
        /// </summary>
        private StackLayout GetNoteGrid()
        {
            var noteGrid = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = LargeSpacing,
                Padding = Padding
            };

            _sharpRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = SmallSpacing,
                Margin = new Thickness()
            };
            foreach (var semitone in (BindingContext as NotesViewModel).SharpItems)
            {
                var notesCell = new NoteCell(semitone);
                notesCell.Tap += NotesItemSelected;
                // Hidden rather than removed, so every row keeps seven slots and the columns stay
                // aligned.
                notesCell.Opacity = _allowedSemitones.Contains(semitone) ? 1 : 0;
                _sharpRow.Children.Add(notesCell);
            }
            noteGrid.Children.Add(_sharpRow);

            _normalRow = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = SmallSpacing,
                Margin = new Thickness()
            };
            foreach (var semitone in (BindingContext as NotesViewModel).NoteItems)
            {
                var notesCell = new NoteCell(semitone);
                notesCell.Tap += NotesItemSelected;
                notesCell.Opacity = _allowedSemitones.Contains(semitone) ? 1 : 0;
                _normalRow.Children.Add(notesCell);
            }
            noteGrid.Children.Add(_normalRow);

            _flatRow = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = SmallSpacing,
                Margin = new Thickness()
            };
            foreach (var semitone in (BindingContext as NotesViewModel).FlatItems)
            {
                var notesCell = new NoteCell(semitone);
                notesCell.Tap += NotesItemSelected;
                notesCell.Opacity = _allowedSemitones.Contains(semitone) ? 1 : 0;
                _flatRow.Children.Add(notesCell);
            }
            noteGrid.Children.Add(_flatRow);

            return noteGrid;
        }

        /// <summary>
        /// Walks the strings in tuning order and returns one fret per string up to the first string
        /// where the note lies within maxFrets, with -1 for skipped strings, or null when no string
        /// fits. The fret is (value - tuning % 12), brought into 0..11 by a single +12, which is
        /// enough for a value in 0..11. Example: for tuning remainders 4 and 9, value 2 and
        /// maxFrets 6, string 0 gives 10 (so -1) and string 1 gives 5, returning [-1, 5].
        /// </summary>
        private int[] FindFretAndString(int value, int maxFrets)
        {
            var currentTuning = _instrumentEditorWrapper.Tuning;
            var stringNotes = new List<int>();
            for (int i = 0; i < currentTuning.Length; i++)
            {
                var @base = value - (currentTuning[i] % 12);
                if (@base < 0) @base = @base + 12;
                if (@base <= maxFrets)
                {
                    stringNotes.Add(@base);
                    break;
                }
                stringNotes.Add(-1);
            }
            return stringNotes.Any(t => t > -1) ? stringNotes.ToArray() : null;
        }

        private GameButton _modeToggle;

        /// <summary>
        /// Write-only: routes the highlight to the view for the current mode and instrument; null
        /// clears it.
        /// </summary>
        public Semitone HighlightedSemitone
        {
            set
            {
                switch (_noteSelectorMode)
                {
                    case NoteSelectorMode.Instrument:
                        switch (App.CurrentInstrument)
                        {
                            case Instrument.Piano:
                                HighlightPianoSemitone(value);
                                break;
                            case Instrument.Guitar:
                                HighlightGuitarSemitone(value);
                                break;
                        }
                        break;
                    case NoteSelectorMode.NoteGrid:
                        HighlightGridSemitone(value);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the note as a one-note chord whose root and only formula entry come from the given
        /// semitone.
        /// </summary>
        private void HighlightPianoSemitone(Semitone value)
        {
            if (value == null)
            {
                _pianoViewWrapper.ResetState();
                return;
            }

            var highlightedNoteChord = new EventChord
            {
                Root = value,
                Formula = new[] { value.Value }
            };
            _pianoViewWrapper.Chord = highlightedNoteChord;
        }

        private void HighlightGridSemitone(Semitone value)
        {
            // The previous highlight is cleared first so that at most one cell stays marked.
            if (_lastHighlightedItem != null)
            {
                _lastHighlightedItem.IsWrongAnswer = false;
            }

            if (value == null)
            {
                _lastHighlightedItem = null;
                return;
            }
            // Rows are searched naturals, then flats, then sharps; the first cell whose semitone
            // Equals value becomes _lastHighlightedItem. If nothing matches, no cell is marked.
            var found = ScanForNote(_normalRow, value)
                ? true
                : ScanForNote(_flatRow, value) || ScanForNote(_sharpRow, value);

            if (found)
            {
                if (_lastHighlightedItem == null)
                {
                    Analytics.TrackEvent(this, "note_selector_grid_notes_null",
                        new Dictionary<string, object> {{"semitone", value.Name}});
                    return;
                }
                _lastHighlightedItem.IsWrongAnswer = true;
            }
        }

        private void HighlightGuitarSemitone(Semitone value)
        {
            if (value == null)
            {
                _instrumentEditorWrapper.ResetState();
                return;
            }

            // Prefers a position within the first three frets and falls back to six, the number of
            // frets shown; if neither fits, the event is logged with the tuning and nothing is
            // shown.
            var notesPositions = FindFretAndString(value.Value, 3) ?? FindFretAndString(value.Value, 6);
            if (notesPositions == null)
            {
                Analytics.TrackEvent(this, "note_selector_guitar_notes_null",
                    new Dictionary<string, object> { { "semitone", value.Name }, { "tuning", string.Join(", ", _instrumentEditorWrapper.Tuning) } });
                return;
            }
            // Fingers stays all zero, with one entry per string in Notes.
            var descriptor = new GuitarChordsService.GuitarChordDescriptor
            {
                Notes = notesPositions.ToArray(),
                Fingers = new int[notesPositions.Length]
            };
            _instrumentEditorWrapper.Chord = descriptor;
        }

        /// <summary>
        /// Marks each grid cell whose semitone is in the list and rebuilds _selectedSemitones from
        /// those cells without raising SemitoneSelectionChanged. Needs the grid rows, which exist
        /// only once the grid has been built; semitones with no cell are dropped.
        /// </summary>
        public void InitWithSemitones(IEnumerable<Semitone> semitones)
        {
            _selectedSemitones.Clear();
            var array = semitones as Semitone[] ?? semitones.ToArray();
            HighlightSelectedSemitones(_normalRow, array);
            HighlightSelectedSemitones(_flatRow, array);
            HighlightSelectedSemitones(_sharpRow, array);
        }

        /// <summary>
        /// Same as InitWithSemitones, then notifies listeners with the rebuilt selection.
        /// </summary>
        public void SetSemitones(IEnumerable<Semitone> semitones)
        {
            InitWithSemitones(semitones);
            SemitoneSelectionChanged?.Invoke(_selectedSemitones);
        }

        /// <summary>
        /// Resets only the instrument wrappers that have been created; grid marks and
        /// _selectedSemitones stay as they are.
        /// </summary>
        public void ResetState()
        {
            if (_pianoViewWrapper != null)
                _pianoViewWrapper.ResetState();
            if (_instrumentEditorWrapper != null)
                _instrumentEditorWrapper.ResetState();
        }

        private void HighlightSelectedSemitones(StackLayout parent, IEnumerable<Semitone> semitones)
        {
            var array = semitones as Semitone[] ?? semitones.ToArray();
            foreach (var child in parent.Children)
            {
                var noteCell = child as NoteCell;
                if (noteCell == null) continue;
                // Every cell in the row is overwritten, so earlier marks outside the list are
                // cleared.
                noteCell.IsWrongAnswer = array.Contains(noteCell.Semitone);
                if (noteCell.IsWrongAnswer)
                {
                    _selectedSemitones.Add(noteCell.Semitone);
                }
            }
        }

        private bool ScanForNote(StackLayout parent, Semitone value)
        {
            foreach (var child in parent.Children)
            {
                // Stops at the first match; the stored cell is the one HighlightGridSemitone then
                // marks.
                if (child is NoteCell && ((NoteCell) child).Semitone.Equals(value))
                {
                    _lastHighlightedItem = (NoteCell) child;
                    return true;
                }
            }
            return false;
        }

        private void NotesItemSelected(object sender, EventArgs e)
        {
            var notesItem = sender as NoteCell;
            // The list is updated from the old flag before the flag is flipped, which keeps the
            // list and the cell marks in step; the listener receives the live list, not a copy.
            if (_toggleMode)
            {
                if (notesItem.IsWrongAnswer)
                {
                    _selectedSemitones.Remove(notesItem.Semitone);
                }
                else
                {
                    _selectedSemitones.Add(notesItem.Semitone);
                }

                notesItem.IsWrongAnswer = !notesItem.IsWrongAnswer;
                SemitoneSelectionChanged?.Invoke(_selectedSemitones);
            }
            else
            {
                // Outside toggle mode a tap only reports the note and marks no cell.
                NoteSelected?.Invoke(notesItem.Semitone);
            }
        }
    }
}
