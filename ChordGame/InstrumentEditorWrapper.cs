/*
 * Holds the settings for a fretted-instrument editor view and relays note and reset events between
 * the view and the code that assigns its callbacks. Instrument name, fret count, tuning and note
 * hiding are fixed at construction, while view mode, visible fret count, single-note toggling,
 * chord and tap playback are bindable two-way. OnNotesChanged records the latest notes and
 * forwards them to NotesChanged. NotesWithoutTuning turns those notes into offsets from the
 * tuning, and ResetState clears them before asking the view to reset.
 */
using System;
using Xamarin.Forms;
using Zendelix.Sequencer.Music;
using Zendelix.Sequencer;
using static Zendelix.Services.GuitarChordsService;
using Zendelix.MidiDriver;
using Zendelix.MidiDriver.Storage;
using ServiceStack.Text;
using Zendelix.Plugin.MusicPlayer;
using Zendelix.Services.Scales;

namespace ChordGame
{
    public class InstrumentEditorWrapper : View
    {
        #region Events

        /// <summary>
        /// These callbacks are plain delegates, not events; each invoker below checks for null, so
        /// an unassigned one is simply skipped.
        /// </summary>
        public Action<int[]> NotesChanged { get; set; }
        public Action ResetInstrumentState;
        public Action ClearInstrumentDrawingCache;

        #endregion

        #region Init

        /// <summary>
        /// These values have private setters and are not bindable, so a different instrument needs
        /// a new wrapper.
        /// </summary>
        public InstrumentEditorWrapper (  string instrumentName, int fretsCount, int[] tuning, bool hideNotes = false ) {
            InstrumentName = instrumentName;
            FretsCount = fretsCount;
            Tuning = tuning;
            HideNotes = hideNotes;
        }

        #endregion

        #region Properties

        public static readonly BindableProperty IsViewModeProperty = BindableProperty.Create<InstrumentEditorWrapper, bool> ( p => p.IsViewMode, false, BindingMode.TwoWay );
        public bool IsViewMode {
            get {
                return (bool)GetValue ( IsViewModeProperty );
            }
            set {
                SetValue ( IsViewModeProperty, value );
            }
        }

        /// <summary>
        /// Defaults to 6 visible frets; two-way binding lets a change made on the view flow back to
        /// its source.
        /// </summary>
        public static readonly BindableProperty FretsToShowCountProperty = BindableProperty.Create<InstrumentEditorWrapper, int> ( p => p.FretsToShowCount, 6, BindingMode.TwoWay );
        public int FretsToShowCount {
            get {
                return (int)GetValue ( FretsToShowCountProperty );
            }
            set {
                SetValue ( FretsToShowCountProperty, value );
            }
        }

        public static readonly BindableProperty OnlyOneNoteToggleMode = BindableProperty.Create<InstrumentEditorWrapper, bool> ( p => p.OnlyOneNoteToggle, false, BindingMode.TwoWay );

        public bool OnlyOneNoteToggle {
            get { return (bool)GetValue ( OnlyOneNoteToggleMode ); }
            set { SetValue ( OnlyOneNoteToggleMode, value ); }
        }

        public string InstrumentName  {
            get;
            private set;
        }

        public int FretsCount {
            get;
            private set;
        }

        public int[] Tuning {
            get;
            private set;
        }

        public bool HideNotes {
            get;
            private set;
        }

        public int[] CurrentNotes {
            get;
            private set;
        }

        /// <summary>
        /// Subtracts each string's tuning from its note and keeps -1 as it is; for Tuning {40, 45}
        /// and notes {43, -1} this gives {3, -1}. Tuning must have at least as many entries as
        /// CurrentNotes. The result is null until notes are first set, and again after ResetState.
        /// </summary>
        public int[] NotesWithoutTuning {
            get {
                if ( CurrentNotes == null ) {
                    return null;
                }
                int[] result = new int[CurrentNotes.Length];
                for ( int i = 0; i < CurrentNotes.Length; i++ ) {
                    if ( CurrentNotes[i] == -1 ) {
                        result[i] = -1;
                    } else {
                        result[i] = CurrentNotes[i] - Tuning[i];
                    }
                }
                return result;
            }
        }

        public bool IsShowTuningMode {
            get {
                return (bool)GetValue ( IsShowTuningModeProperty );
            }
            // Any assignment, even false, also turns view mode on; bindings that set
            // IsShowTuningModeProperty directly skip this step.
            set {
                SetValue ( IsViewModeProperty, true );
                SetValue ( IsShowTuningModeProperty, value );
            }
        }

        public GuitarChordDescriptor Chord {
            get {
                return (GuitarChordDescriptor)GetValue ( ChordProperty );
            }
            set {
                SetValue ( ChordProperty, value );
            }
        }

        public bool PlayOnTap {
            get {
                return (bool)GetValue ( PlayOnTapProperty );
            }
            set {
                SetValue ( PlayOnTapProperty, value );
            }
        }

        public static readonly BindableProperty IsShowTuningModeProperty = BindableProperty.Create<InstrumentEditorWrapper, bool> ( p => p.IsShowTuningMode, false, BindingMode.TwoWay );
        public static readonly BindableProperty ChordProperty = BindableProperty.Create<InstrumentEditorWrapper, GuitarChordDescriptor> ( p => p.Chord, null, BindingMode.TwoWay );
        public static readonly BindableProperty PlayOnTapProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.PlayOnTap, true, BindingMode.TwoWay );

        #endregion

        #region Methods

        /// <summary>
        /// The array is stored by reference before the callback runs, so the callback can already
        /// read CurrentNotes and NotesWithoutTuning, and later changes to the array show up in
        /// both.
        /// </summary>
        public void OnNotesChanged ( int[] fingers ) {
            CurrentNotes = fingers;
            if ( NotesChanged != null ) {
                NotesChanged( fingers );
            }
        }

        /// <summary>
        /// Clearing CurrentNotes first makes NotesWithoutTuning return null while the reset
        /// callback runs.
        /// </summary>
        public void ResetState() {
            CurrentNotes = null;
            if (ResetInstrumentState != null) {
                ResetInstrumentState();
            }
        }

        public void ClearDrawingCache() {
            if (ClearInstrumentDrawingCache != null) {
                ClearInstrumentDrawingCache();
            }
        }

        #endregion
    }
}
