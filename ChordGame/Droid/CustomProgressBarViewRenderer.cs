/*
 * Draws a CustomProgressBarView as a rounded bar whose filled part follows CurrentValue. Draw
 * composes everything in an offscreen bitmap: it paints the rounded background, overlays a
 * square-ended progress rectangle, then applies a rounded mask so the fill is clipped to the bar's
 * corners. Only then is the result copied onto the view's canvas. Changes to CornerRadius or
 * CurrentValue invalidate the view so it is drawn again.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ChordGame.Droid
{
    public class CustomProgressBarViewRenderer : BoxRenderer
    {
        public CustomProgressBarViewRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
        {
            base.OnElementChanged(e);

            // Without this the native view skips its own drawing, and the Draw override would not
            // run.
            SetWillNotDraw(false);
            Invalidate();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == CustomProgressBarView.CornerRadiusProperty.PropertyName || e.PropertyName == CustomProgressBarView.CurrentValueProperty.PropertyName)
            {
                Invalidate();
            }
        }

        public override void Draw(Canvas canvas)
        {
            var control = Element as CustomProgressBarView;

            Rect rect = new Rect();
            Paint paintProgress = new Paint(PaintFlags.AntiAlias) { Color = control.Color.ToAndroid() };
            Paint paintBackground = new Paint(PaintFlags.AntiAlias) { Color = control.BackgroundColor.ToAndroid() };
            Paint paintXFer = new Paint(PaintFlags.AntiAlias);

            GetDrawingRect(rect);

            Rect fullRect = new Rect(rect);

            using (var progressBitmap = Bitmap.CreateBitmap(rect.Width(), rect.Height(), Bitmap.Config.Argb8888))
            {
                var progressCanvas = new Canvas(progressBitmap);
                using (var maskBitmap = Bitmap.CreateBitmap(rect.Width(), rect.Height(), Bitmap.Config.Argb8888))
                {
                    var maskCanvas = new Canvas(maskBitmap);

                    // Converts CornerRadius from Forms units to pixels using the ratio of pixel
                    // width to element width. A 300 px bar on a 100-unit element turns a radius of
                    // 5 into 15 px.
                    float cornerRadiusAndroid = (float)(((float)fullRect.Width() / control.Width) * control.CornerRadius);

                    // Draw background shape
                    progressCanvas.DrawRoundRect(new RectF(fullRect), cornerRadiusAndroid, cornerRadiusAndroid, paintBackground);

                    // CurrentValue acts as a fraction of the full width: with Right at 300 and a
                    // value of 0.5, the fill ends at 150.
                    rect.Right = (int)(rect.Right * (control.CurrentValue));

                    // Draw progress rectangle
                    progressCanvas.DrawRect(new RectF(rect), paintProgress);

                    // Draw round shape mask
                    paintXFer.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.DstIn));
                    // With DstIn, drawing this mask over the progress bitmap keeps only the pixels
                    // where the mask is opaque, cutting away everything outside the rounded shape.
                    maskCanvas.DrawRoundRect(new RectF(fullRect), cornerRadiusAndroid, cornerRadiusAndroid, paintBackground);

                    // Mask progress rectangle with round shape
                    progressCanvas.DrawBitmap(maskBitmap, 0, 0, paintXFer);

                    paintBackground.SetXfermode(null);

                    canvas.DrawBitmap(progressBitmap, 0f, 0f, new Paint());
                }
            }
        }
    }
}
