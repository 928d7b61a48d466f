/*
 * Hosts a Zendelix chord fingering view inside an Android FrameLayout for the shared
 * GuitarChordFingeringWrapper element. When an element first attaches, it builds the fingering
 * view from the wrapper's chord descriptor, event chord and tuning, forwards the element's tap
 * handler, and installs the layout as the native control. Later size changes stretch the fingering
 * view to the renderer's full size and ask it to lay out its children again.
 */
using Android.Widget;
using static Zendelix.Services.GuitarChordsService;
using Xamarin.Forms.Platform.Android.AppCompat;
using Xamarin.Forms.Platform.Android;
using ChordGame.Controls;
using ChordGame.Droid.ViewRenderers;

namespace ChordGame.Droid.ViewRenderers
{
    public class GuitarChordFingeringWrapperRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<GuitarChordFingeringWrapper, FrameLayout>
    {
        FrameLayout _frameLayout;
        Zendelix.Views.GuitarChordFingering _guitarChordFingering;

        public GuitarChordFingeringWrapperRenderer()
        {
        }

        protected override FrameLayout CreateNativeControl()
        {
            _frameLayout = new FrameLayout(Context);

            _frameLayout.LayoutParameters = new FrameLayout.LayoutParams(
                                            LayoutParams.MatchParent,
                                            LayoutParams.MatchParent);
            return _frameLayout;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GuitarChordFingeringWrapper> e)
        {
            base.OnElementChanged(e);

            // Builds only on first attachment; a replaced or detached element leaves the existing
            // view untouched.
            if (e.OldElement != null || Element == null)
                return;

            var wrapper = e.NewElement;

            // CreateNativeControl is called directly here, and it also overwrites _frameLayout
            // with a new layout that fills its parent.
            _frameLayout = CreateNativeControl();
            _guitarChordFingering = new Zendelix.Views.GuitarChordFingering(wrapper.GuitarChordDescriptor, wrapper.EventChord, false, false,
                                                       wrapper.Tuning, Context, -1);

            // Element.Tapped is read once here, so replacing it on the element later does not
            // reach the fingering view.
            _guitarChordFingering.FingeringTapped = Element.Tapped;
            _frameLayout.AddView(_guitarChordFingering.NativeView);
            SetNativeControl(_frameLayout);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // Skips resizes that arrive before an element has attached and built the fingering
            // view.
            if (_guitarChordFingering != null) {
                // The frame starts at the origin and spans the new size, so a 300 by 200 pixel
                // renderer gives the rectangle (0, 0, 300, 200).
                _guitarChordFingering.Frame = new System.Drawing.RectangleF(0, 0, w, h);
                _guitarChordFingering.LayoutChildren();
            }
        }
    }
}
