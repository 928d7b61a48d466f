/*
 * Creates the native button once, registers itself as its touch listener, and copies AllCaps and
 * Clickable from the element when it is attached and whenever either one changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ChordGame.ExtendedButton), typeof(ChordGame.Droid.ExtendedButtonRenderer))]
namespace ChordGame.Droid
{
    // Shows an ExtendedButton as a native button: a touch down calls its OnTouchBegan, the touch up its OnTouchEnded
    // and OnTap and, if it is clickable, clicks it (Clicked, Command), a cancelled touch only OnTouchEnded.
    public class ExtendedButtonRenderer : ViewRenderer<ExtendedButton, Android.Widget.Button>, Android.Views.View.IOnTouchListener
    {
        public ExtendedButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ExtendedButton> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
            {
                return;
            }

            // The native button is created only once and reused when the renderer gets a new
            // element.
            if (Control == null)
            {
                SetNativeControl(new Android.Widget.Button(Context));
                Control.SetOnTouchListener(this);
            }
            Control.SetAllCaps(e.NewElement.AllCaps);
            Control.Clickable = e.NewElement.Clickable;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only AllCaps and Clickable are forwarded to the native button after attach.
            if (e.PropertyName == ExtendedButton.AllCapsProperty.PropertyName)
                Control.SetAllCaps(Element.AllCaps);
            else if (e.PropertyName == ExtendedButton.ClickableProperty.PropertyName)
                Control.Clickable = Element.Clickable;
        }

        public bool OnTouch(Android.Views.View v, MotionEvent e)
        {
            // ActionMasked removes the pointer index, so the pointer down and up events of extra
            // fingers match no case and are ignored.
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    Element.OnTouchBegan(e.GetX(), e.GetY());
                    break;
                case MotionEventActions.Up:
                    Element.OnTouchEnded();
                    // GetX and GetY are relative to the view, so the tap position is in the
                    // button's own pixels.
                    Element.OnTap(e.GetX(), e.GetY());
                    if (Element.Clickable)
                        Element.SendClicked();
                    break;
                case MotionEventActions.Cancel:
                    Element.OnTouchEnded();
                    break;
            }
            // Returning true consumes every event, so Android's own click handling never runs;
            // clicks come only through SendClicked.
            return true;
        }
    }
}
