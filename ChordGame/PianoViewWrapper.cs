/*
 * Holds the settings for a piano keyboard view and forwards its note, key and reset events to
 * callbacks that other code assigns. It takes no constructor arguments, so all configuration goes
 * through bindable properties. Each property is registered two-way, so values changed by the view
 * flow back to bound sources. Unlike the fretted-instrument wrapper it keeps no note state:
 * OnNotesChanged, OnPianoKeyPressed and ResetState only pass their arguments on, and they do
 * nothing when the matching callback is null.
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
	public class PianoViewWrapper : View
	{
        #region Events

        public Action<int[]> NotesChanged { get; set; }
        /// <summary>
        /// Receives octave first and key second, in the order OnPianoKeyPressed gets them.
        /// </summary>
        public Action<int,int> PianoKeyPressed { get; set; }
        public Action ResetInstrumentState;

        #endregion

        #region Init

        public PianoViewWrapper ()
		{
		}

        #endregion

        #region Properties

        /// <summary>
        /// Defaults to 0. Like every property here, it is read and written only through GetValue
        /// and SetValue, so bindings and code see the same stored value.
        /// </summary>
        public static readonly BindableProperty AutoScrollToNoteProperty = BindableProperty.Create<PianoViewWrapper, int> ( p => p.AutoScrollToNote, 0, BindingMode.TwoWay );
        public int AutoScrollToNote {
            get {
                return (int)GetValue ( AutoScrollToNoteProperty );
            }
            set {
                SetValue ( AutoScrollToNoteProperty, value );
            }
        }

        /// <summary>
        /// Key toggling is on by default, whereas OnlyOneKeyToggle starts off.
        /// </summary>
        public static readonly BindableProperty IsToggleKeyModeProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.IsToggleKeyMode, true, BindingMode.TwoWay );
        public bool IsToggleKeyMode {
            get {
                return (bool)GetValue ( IsToggleKeyModeProperty );
            }
            set {
                SetValue ( IsToggleKeyModeProperty, value );
            }
        }

        public static readonly BindableProperty IsLargeModeProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.IsLargeMode, true, BindingMode.TwoWay );
        public bool IsLargeMode {
            get {
                return (bool)GetValue ( IsLargeModeProperty );
            }
            set {
                SetValue ( IsLargeModeProperty, value );
            }
        }

        public static readonly BindableProperty ChordNameVisibleProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.ChordNameVisible, false, BindingMode.TwoWay );
        public bool ChordNameVisible {
            get {
                return (bool)GetValue ( ChordNameVisibleProperty );
            }
            set {
                SetValue ( ChordNameVisibleProperty, value );
            }
        }

        /// <summary>
        /// Auto scrolling and manual scrolling (ScrollEnabled) both default to off.
        /// </summary>
        public static readonly BindableProperty IsAutoScrollProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.IsAutoScroll, false, BindingMode.TwoWay );
        public bool IsAutoScroll {
            get {
                return (bool)GetValue ( IsAutoScrollProperty );
            }
            set {
                SetValue ( IsAutoScrollProperty, value );
            }
        }

        /// <summary>
        /// The field name differs from the OnlyOneKeyToggle property it backs, and the lambda in
        /// Create ties the two together, so bindings must name this field.
        /// </summary>
        public static readonly BindableProperty OnlyOneKeyToggleMode = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.OnlyOneKeyToggle, false, BindingMode.TwoWay );

        public bool OnlyOneKeyToggle {
            get {
                return (bool)GetValue ( OnlyOneKeyToggleMode );
            }
            set {
                SetValue ( OnlyOneKeyToggleMode, value );
            }
        }

        /// <summary>
        /// Holds an EventChord, a different type from the instrument wrapper's
        /// GuitarChordDescriptor, and starts null.
        /// </summary>
        public static readonly BindableProperty ChordProperty = BindableProperty.Create<PianoViewWrapper, EventChord> ( p => p.Chord, null, BindingMode.TwoWay );
        public EventChord Chord {
            get {
                return (EventChord)GetValue ( ChordProperty );
            }
            set {
                SetValue ( ChordProperty, value );
            }
        }

        public static readonly BindableProperty ScrollEnabledProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.ScrollEnabled, false, BindingMode.TwoWay );
        public bool ScrollEnabled {
            get { return (bool)GetValue ( ScrollEnabledProperty ); }
            set { SetValue ( ScrollEnabledProperty, value ); }
        }

        public static readonly BindableProperty PlayOnTapProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.PlayOnTap, true, BindingMode.TwoWay );
        public bool PlayOnTap {
            get { return (bool)GetValue ( PlayOnTapProperty ); }
            set { SetValue ( PlayOnTapProperty, value ); }
        }

        /// <summary>
        /// Showing a single octave is off by default, and tap playback (PlayOnTap) is on.
        /// </summary>
        public static readonly BindableProperty ShowOnlyOneOctaveProperty = BindableProperty.Create<PianoViewWrapper, bool> ( p => p.ShowOnlyOneOctave, false, BindingMode.TwoWay );
        public bool ShowOnlyOneOctave {
            get { return (bool)GetValue ( ShowOnlyOneOctaveProperty ); }
            set { SetValue ( ShowOnlyOneOctaveProperty, value ); }
        }

        /// <summary>
        /// Starts at 0, and this class never sets it, so it stays 0 until a binding or caller
        /// assigns it.
        /// </summary>
        public static readonly BindableProperty OctaveWidthProperty = BindableProperty.Create<PianoViewWrapper, float> ( p => p.OctaveWidth, 0, BindingMode.TwoWay );
        public float OctaveWidth {
            get { return (float)GetValue ( OctaveWidthProperty ); }
            set { SetValue ( OctaveWidthProperty, value ); }
        }

        /// <summary>
        /// Starts null, so code reading it must allow for no scale being set.
        /// </summary>
        public static readonly BindableProperty ScaleProperty = BindableProperty.Create<PianoViewWrapper, Scale> ( p => p.Scale, null, BindingMode.TwoWay );

        public Scale Scale {
            get { return (Scale)GetValue ( ScaleProperty ); }
            set { SetValue ( ScaleProperty, value ); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only forwards the notes and stores nothing, so the wrapper cannot report the last notes
        /// afterward.
        /// </summary>
        public void OnNotesChanged ( int[] notes ) {
            if ( NotesChanged != null ) {
                NotesChanged( notes );
            }
        }

        public void OnPianoKeyPressed ( int octave, int key ) {
            if ( PianoKeyPressed != null ) {
                PianoKeyPressed( octave, key );
            }
        }

        /// <summary>
        /// Only invokes the reset callback, since there is no note state here to clear.
        /// </summary>
        public void ResetState() {
            if (ResetInstrumentState != null) {
                ResetInstrumentState();
            }
        }

        #endregion
	}
}
