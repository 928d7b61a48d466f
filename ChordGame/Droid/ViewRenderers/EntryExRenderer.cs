/*
 * Applies the custom entry control's padding and an optional rounded grey border to the native
 * Android text field. Both are set once when the renderer first attaches to an element, and after
 * that each is reapplied only when its matching bindable property changes. Both helpers cast
 * Element to EntryEx, so the renderer must only ever be paired with EntryEx entries.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Views;
using ChordGame.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ChordGame.Droid.ViewRenderers
{
    public class EntryExRenderer : EntryRenderer
    {
        public EntryExRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Runs only on first attachment, when there was no earlier element and the native
            // control exists, so swapping elements does not restyle the control here.
            if (e.OldElement == null && Control != null)
            {
                SetPadding();
                SetBackground();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == EntryEx.PaddingProperty.PropertyName)
            {
                SetPadding();
            }

            if (e.PropertyName == EntryEx.HasBorderProperty.PropertyName)
            {
                SetBackground();
            }
        }

        private void SetPadding()
        {
            // Padding values are doubles and the cast truncates them, so 7.9 becomes 7; the
            // numbers go to the native view as they are, with no density scaling.
            Control.SetPadding((int)((EntryEx)Element).Padding.Left
                , (int)((EntryEx)Element).Padding.Top
                , (int)((EntryEx)Element).Padding.Right
                , (int)((EntryEx)Element).Padding.Bottom);
        }

        private void SetBackground()
        {
            var editText = Control;
            if ((Element as EntryEx).HasBorder)
            {
                // Round corners
                var cornerRadii = new float[] { 20, 20, 20, 20, 20, 20, 20, 20 };
                // RoundRectShape takes eight radii, an x/y pair for each corner, so every corner
                // is 20 by 20 pixels; the null inset and inner radii give a plain outline with no
                // inner rectangle.
                var roundRectShape = new RoundRectShape(cornerRadii, null, null);

                // Set the border color
                var shapeDrawable = new ShapeDrawable(roundRectShape);
                shapeDrawable.Paint.Color = Xamarin.Forms.Color.Gray.ToAndroid();
                shapeDrawable.Paint.StrokeWidth = 2;
                // Stroke style draws only the 2-pixel outline and leaves the inside unfilled,
                // instead of painting a solid grey block behind the text.
                shapeDrawable.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);

                // Apply the drawable object to the background
                editText.Background = shapeDrawable;
            }
            else
            {
                // A null background drops the field's default drawable along with any border drawn
                // earlier, so nothing outlines the field.
                editText.Background = null;
            }
        }
    }
}
