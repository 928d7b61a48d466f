/*
 * Connects a Forms PianoViewWrapper to the native PianoView and keeps the two in step. When an
 * element is attached, the native control is built once and its note and key events are passed
 * back to the element. Every listed property is then copied across through Apply, and later
 * changes go through the same Apply mapping, so the first sync and later updates stay the same.
 * The element also gets a ResetInstrumentState delegate that calls back into the control. The MIDI
 * note subscription is removed when the element is replaced and when the renderer is disposed.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Zendelix;

[assembly: ExportRenderer(typeof(ChordGame.PianoViewWrapper), typeof(ChordGame.Droid.PianoViewRenderer))]
namespace ChordGame.Droid
{
    // Shows the engine's PianoView for a PianoViewWrapper; MIDI keys ("OnMidiNoteChanged") press its keys.
    public class PianoViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<PianoViewWrapper, PianoView>
    {
        /// <summary>
        /// Payload of the OnMidiNoteChanged message: the note number, and IsOn is true for a key
        /// press and false for a release.
        /// </summary>
        public class NoteChangedEventArgs : EventArgs
        {
            public NoteChangedEventArgs(int note, bool isOn)
            {
                Note = note;
                IsOn = isOn;
            }

            public int Note { get; }

            public bool IsOn { get; }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<PianoViewWrapper> e)
        {
            base.OnElementChanged(e);

            // Detaches from the outgoing element. It clears the element's reset delegate so that
            // element can no longer reach this control, and it drops the MIDI subscription, which
            // is added again below.
            if (e.OldElement != null)
            {
                e.OldElement.ResetInstrumentState = null;
                MessagingCenter.Unsubscribe<object, NoteChangedEventArgs>(this, MessagingCenterConstants.OnMidiNoteChanged);
            }

            if (e.NewElement == null)
            {
                return;
            }

            // The control is created only once per renderer, and later element swaps reuse it. The
            // handlers read Element when they fire, and the ?. makes them do nothing while no
            // element is attached.
            if (Control == null)
            {
                var pianoView = new PianoView(Context);
                pianoView.OnNotesChanged += notes => Element?.OnNotesChanged(notes);
                pianoView.OnPianoKeyPressed += (octave, key) => Element?.OnPianoKeyPressed(octave, key);
                SetNativeControl(pianoView);
            }

            e.NewElement.ResetInstrumentState = () => Control?.RestoreStates();
            // Pushes the current value of each listed property now, because
            // OnElementPropertyChanged only reports changes made after this point.
            foreach (var property in new[] { PianoViewWrapper.OctaveWidthProperty, PianoViewWrapper.IsLargeModeProperty, PianoViewWrapper.IsToggleKeyModeProperty, PianoViewWrapper.PlayOnTapProperty,
                PianoViewWrapper.ShowOnlyOneOctaveProperty, PianoViewWrapper.IsAutoScrollProperty, PianoViewWrapper.ScrollEnabledProperty,
                PianoViewWrapper.ChordNameVisibleProperty, PianoViewWrapper.ChordProperty, PianoViewWrapper.ScaleProperty })
            {
                Apply(property.PropertyName);
            }

            MessagingCenter.Subscribe<object, NoteChangedEventArgs>(this, MessagingCenterConstants.OnMidiNoteChanged, (sender, args) =>
            {
                // Only note-on messages are acted on; releases are ignored. The key press is
                // marshalled to the main thread, and toggle mode counts as false when no element
                // is attached.
                if (args.IsOn)
                {
                    Device.BeginInvokeOnMainThread(() => Control?.OnMidiKeyReceived(args.Note, Element?.IsToggleKeyMode ?? false));
                }
            });
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Apply(e.PropertyName);
        }

        /// <summary>
        /// Maps one property name to the matching PianoView setter, and any name not listed does
        /// nothing. It returns early while the element or control is missing. Chord and Scale are
        /// pushed only when they are non-null, so setting either one to null leaves the last shown
        /// chord or scale on the keys.
        /// </summary>
        void Apply(string propertyName)
        {
            var element = Element;
            var piano = Control;
            if (element == null || piano == null)
            {
                return;
            }

            if (propertyName == PianoViewWrapper.OctaveWidthProperty.PropertyName)
                piano.OctaveWidth = element.OctaveWidth;
            else if (propertyName == PianoViewWrapper.ShowOnlyOneOctaveProperty.PropertyName)
                piano.ShowOnlyOneOctave = element.ShowOnlyOneOctave;
            else if (propertyName == PianoViewWrapper.IsLargeModeProperty.PropertyName)
                piano.SetLargeMode(element.IsLargeMode);
            else if (propertyName == PianoViewWrapper.IsToggleKeyModeProperty.PropertyName)
                piano.SetToggleKeyMode(element.IsToggleKeyMode);
            else if (propertyName == PianoViewWrapper.PlayOnTapProperty.PropertyName)
                piano.PlayNotes = element.PlayOnTap;
            else if (propertyName == PianoViewWrapper.IsAutoScrollProperty.PropertyName)
                piano.SetAutoScroll(element.IsAutoScroll);
            else if (propertyName == PianoViewWrapper.ScrollEnabledProperty.PropertyName)
                piano.ScrollEnabled = element.ScrollEnabled;
            else if (propertyName == PianoViewWrapper.ChordNameVisibleProperty.PropertyName)
                piano.ChordNameVisible = element.ChordNameVisible;
            else if (propertyName == PianoViewWrapper.ChordProperty.PropertyName && element.Chord != null)
                piano.ShowChord(element.Chord);
            else if (propertyName == PianoViewWrapper.ScaleProperty.PropertyName && element.Scale != null)
                piano.ShowScale(element.Scale);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on an explicit dispose, so the message hub stops calling into a
                // control that is being torn down.
                MessagingCenter.Unsubscribe<object, NoteChangedEventArgs>(this, MessagingCenterConstants.OnMidiNoteChanged);
            }
            base.Dispose(disposing);
        }
    }
}
