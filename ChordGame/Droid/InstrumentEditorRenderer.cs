/*
 * Creates one InstrumentEditor the first time an element arrives, built from the wrapper's
 * instrument name, fret count and tuning. Wrapper properties reach the editor through Apply, once
 * on attach and again on every change. The wrapper's reset and cache-clearing delegates are bound
 * to the editor and removed from the old element. After each applied property and each size
 * change, the editor's frame is set to the view size and its children are laid out again.
 */
using System.ComponentModel;
using System.Drawing;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Zendelix.EngineElements;
using Zendelix.Views;

[assembly: ExportRenderer(typeof(ChordGame.InstrumentEditorWrapper), typeof(ChordGame.Droid.InstrumentEditorRenderer))]
namespace ChordGame.Droid
{
    // Shows the engine's InstrumentEditor (a guitar neck) for an InstrumentEditorWrapper; fret taps reach the wrapper's NotesChanged.
    public class InstrumentEditorRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<InstrumentEditorWrapper, Zendelix.Renderers.Renderer>
    {
        public InstrumentEditor Editor { get; private set; }

        protected override void OnElementChanged(ElementChangedEventArgs<InstrumentEditorWrapper> e)
        {
            base.OnElementChanged(e);

            // Clearing the delegates stops a detached wrapper from driving the editor.
            if (e.OldElement != null)
            {
                e.OldElement.ResetInstrumentState = null;
                e.OldElement.ClearInstrumentDrawingCache = null;
            }

            var wrapper = e.NewElement;
            if (wrapper == null)
            {
                return;
            }

            // The instrument is built once, so later changes to the name, fret count, tuning or
            // HideNotes do not rebuild it.
            if (Editor == null)
            {
                Editor = new InstrumentEditor(new StringInstrument(wrapper.InstrumentName, wrapper.FretsCount, wrapper.Tuning), false, Context, wrapper.OnlyOneNoteToggle);
                Editor.SelectionMode = NoteSelectionMode.Fret;
                Editor.HideNotes = wrapper.HideNotes;
                // Element is read when the note changes, so the notes go to whichever wrapper is
                // attached at that moment.
                Editor.NoteChanged += (sender, args) => Element?.OnNotesChanged(Editor.SelectedNotes);
                SetNativeControl(Editor.NativeView);
            }

            // Resetting assigns null to the selected notes.
            wrapper.ResetInstrumentState = () => Editor.SelectedNotes = null;
            wrapper.ClearInstrumentDrawingCache = () => Editor.ClearDrawingCache();
            // These six properties are pushed on attach; the editor already has values for them
            // only if it was built for an earlier element.
            foreach (var property in new[] { InstrumentEditorWrapper.IsViewModeProperty, InstrumentEditorWrapper.FretsToShowCountProperty,
                InstrumentEditorWrapper.OnlyOneNoteToggleMode, InstrumentEditorWrapper.PlayOnTapProperty,
                InstrumentEditorWrapper.IsShowTuningModeProperty, InstrumentEditorWrapper.ChordProperty })
            {
                Apply(property.PropertyName);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Apply(e.PropertyName);
        }

        void Apply(string propertyName)
        {
            var element = Element;
            // This guards against property changes that come before the editor exists or after the
            // element is detached.
            if (element == null || Editor == null)
            {
                return;
            }

            if (propertyName == InstrumentEditorWrapper.IsViewModeProperty.PropertyName)
                Editor.ViewMode = element.IsViewMode;
            else if (propertyName == InstrumentEditorWrapper.FretsToShowCountProperty.PropertyName)
                Editor.FretsToShow = element.FretsToShowCount;
            else if (propertyName == InstrumentEditorWrapper.OnlyOneNoteToggleMode.PropertyName)
                Editor.OnlyOneNote = element.OnlyOneNoteToggle;
            else if (propertyName == InstrumentEditorWrapper.PlayOnTapProperty.PropertyName)
                Editor.PlayNotes = element.PlayOnTap;
            else if (propertyName == InstrumentEditorWrapper.IsShowTuningModeProperty.PropertyName)
                Editor.IsShowTuningMode = element.IsShowTuningMode;
            else if (propertyName == InstrumentEditorWrapper.ChordProperty.PropertyName)
                Editor.SetChord(element.Chord);
            else
                return;

            // Before the first layout the width is zero; OnSizeChanged sets the frame once the
            // size is known.
            if (Width > 0)
            {
                Editor.Frame = new RectangleF(0, 0, Width, Height);
                Editor.LayoutChildren();
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (Editor != null)
            {
                // The frame uses the native view's size in pixels.
                Editor.Frame = new RectangleF(0, 0, w, h);
                Editor.LayoutChildren();
            }
        }
    }
}
