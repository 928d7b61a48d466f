/*
 * Hosts a music staff view inside a FrameLayout to render a StaffViewWrapper on Android. When the
 * first element arrives, the renderer builds the staff view, loads the Bravura music font with its
 * SMuFL metadata, and draws whichever content property is set. Later property changes redraw only
 * the content that changed. Each Show method turns its model into a score through a helper and
 * hands it to the staff view. The helper uses a bass clef when StaveMode equals the bass clef
 * value.
 */
using System.ComponentModel;
using Android.Views;
using Android.Widget;
using Brireria.Controls.Model;
using Brireria.Controls.SMuFL;
using Brireria.Controls.Parser;
using Brireria.Droid;
using Zendelix.Services.Scales;
using Xamarin.Forms.Platform.Android.AppCompat;
using Zendelix.Services;
using ChordGame.Helpers;
using ChordGame.Models;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ChordGame.StaffViewWrapper), typeof(ChordGame.Droid.StaffViewRenderer))]
namespace ChordGame.Droid
{
    public class StaffViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<StaffViewWrapper, FrameLayout>
    {
        private FrameLayout frameLayout;
        private Brireria.Droid.StaffView staffView;
        /// <summary>
        /// Read on every render, so a StaveMode change applies to the next score built.
        /// </summary>
        private bool IsBass => Element.StaveMode == (int)ClefType.Bass;

        public StaffViewRenderer()
        {
        }

        protected override FrameLayout CreateNativeControl()
        {
            frameLayout = new FrameLayout(Context);
            frameLayout.LayoutParameters = new FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, 
                ViewGroup.LayoutParams.MatchParent);
            return frameLayout;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<StaffViewWrapper> e)
        {
            base.OnElementChanged(e);

            // Skips re-parenting and cleared elements, so the staff view is built only for the
            // renderer's first element.
            if ((e.OldElement != null) || (Element == null))
            {
                return;
            }

            var wrapper = e.NewElement;

            // A fresh host layout receives the staff view and is then registered as the native
            // control.
            frameLayout = CreateNativeControl();

            this.staffView = new Brireria.Droid.StaffView(Context);
            this.staffView.SetBackgroundResource(Resource.Drawable.input_table_bg);
            this.staffView.LayoutParameters = new FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent);

            // Glyph metadata is loaded from a bundled JSON resource and paired with the font file
            // loaded next.
            var bravura = SMuFLMusicFont.CreateFromJsonResource<Brireria.Droid.StaffView>("bravura_metadata.json");
            this.staffView.SetFontFromName("Fonts/Bravura.otf", bravura);

            // Only the first non-null property in this order is drawn at first: notes, chord, key
            // signature, scale, symbol, then marathon notes.
            if (wrapper.SemitoneOctaves != null)
            {
                ShowNotes(wrapper.SemitoneOctaves);
            }
            else if (wrapper.Chord != null)
            {
                ShowChord(wrapper.Chord);
            }
            else if (wrapper.KeySignature != null)
            {
                ShowKeySignature(wrapper.KeySignature);
            }
            else if (wrapper.Scale != null)
            {
                ShowScale(wrapper.Scale);
            }
            else if (wrapper.Symbol != null)
            {
                ShowSymbol(wrapper.Symbol);
            }
            else if (wrapper.MarathonNotes != null)
            {
                ShowMarathonNotes(wrapper.MarathonNotes);
            }

            frameLayout.AddView(this.staffView);

            SetNativeControl(frameLayout);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // staffView stays null until OnElementChanged has built it, so changes that arrive
            // earlier are ignored.
            if ((Control == null) || (Element == null) || (staffView == null))
            {
                return;
            }

            if (e.PropertyName == StaffViewWrapper.SemitoneOctavesProperty.PropertyName)
            {
                ShowNotes(Element.SemitoneOctaves);
            }
            else if (e.PropertyName == StaffViewWrapper.StaveModeProperty.PropertyName)
            {
                // A clef change redraws only the note list; a chord, scale or other content
                // already shown is not rebuilt with the new clef.
                ShowNotes(Element.SemitoneOctaves);
            }
            else if(e.PropertyName == StaffViewWrapper.KeySignatureProperty.PropertyName)
            {
                ShowKeySignature(Element.KeySignature);
            }
            else if(e.PropertyName == StaffViewWrapper.ChordProperty.PropertyName)
            {
                ShowChord(Element.Chord);
            }
            else if(e.PropertyName == StaffViewWrapper.ScaleProperty.PropertyName)
            {
                ShowScale(Element.Scale);
            }
            else if(e.PropertyName == StaffViewWrapper.SymbolProperty.PropertyName)
            {
                ShowSymbol(Element.Symbol);
            }
            else if(e.PropertyName == StaffViewWrapper.MarathonNotesProperty.PropertyName)
            {
                ShowMarathonNotes(Element.MarathonNotes);
            }
        }

        private void ShowNotes(SemitoneOctave[] notes)
        {
            // A null argument leaves the last rendered score on screen; the other Show methods
            // follow the same rule.
            if ((Element == null) || (notes == null))
            {
                return;
            }

            var score = BrireriaHelper.NotesToScore(notes, IsBass);

            staffView.RenderScore(score);
        }

        private void ShowMarathonNotes(MarathonNote[] notes)
        {
            if ((Element == null) || (notes == null))
            {
                return;
            }

            var score = BrireriaHelper.MarathonNotesToScore(notes, IsBass);

            staffView.RenderScore(score);
        }

        private void ShowChord(Chord chord)
        {
            if((Element == null) || (chord == null))
            {
                return;
            }

            var score = BrireriaHelper.ChordToScore(chord, IsBass);
            
            staffView.RenderScore(score);
        }

        private void ShowKeySignature(KeySignature keySignature)
        {
            if((Element == null) || (keySignature == null))
            {
                return;
            }

            // Passes the key's scale and its IsMajor flag rather than the KeySignature object
            // itself.
            var score = BrireriaHelper.KeySignatureToScore(keySignature.Scale, IsBass, keySignature.IsMajor);

            staffView.RenderScore(score);
        }

        private void ShowScale(Scale scale)
        {
            if ((Element == null) || (scale == null))
            {
                return;
            }

            var score = BrireriaHelper.ScaleToScore(scale, IsBass);

            // Nothing in this renderer sets this back, so AlwaysShowAccidentals stays on for every
            // later score drawn in this view.
            staffView.AlwaysShowAccidentals = true;
            
            staffView.RenderScore(score);
        }

        private void ShowSymbol(SymbolInfo symbol)
        {
            if ((Element == null) || (symbol == null))
            {
                return;
            }

            var score = BrireriaHelper.SymbolToScore(symbol, IsBass);

            staffView.RenderScore(score);
        }
    }
}
