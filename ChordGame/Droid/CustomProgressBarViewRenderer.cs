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

            Rect rect2 = new Rect(rect);

            using (var bitmap = Bitmap.CreateBitmap(rect.Width(), rect.Height(), Bitmap.Config.Argb8888))
            {
                var canvas2 = new Canvas(bitmap);
                using (var bitmap2 = Bitmap.CreateBitmap(rect.Width(), rect.Height(), Bitmap.Config.Argb8888))
                {
                    var canvas3 = new Canvas(bitmap2);

                    float cornerRadiusAndroid = (float)(((float)rect2.Width() / control.Width) * control.CornerRadius);

                    // Draw background shape
                    canvas2.DrawRoundRect(new RectF(rect2), cornerRadiusAndroid, cornerRadiusAndroid, paintBackground);

                    rect.Right = (int)(rect.Right * (control.CurrentValue));

                    // Draw progress rectangle
                    canvas2.DrawRect(new RectF(rect), paintProgress);

                    // Draw round shape mask
                    paintXFer.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.DstIn));
                    canvas3.DrawRoundRect(new RectF(rect2), cornerRadiusAndroid, cornerRadiusAndroid, paintBackground);

                    // Mask progress rectangle with round shape
                    canvas2.DrawBitmap(bitmap2, 0, 0, paintXFer);

                    paintBackground.SetXfermode(null);

                    canvas.DrawBitmap(bitmap, 0f, 0f, new Paint());
                }
            }
        }
    }
}
