// Stand-in for Mono.Android's Android.Graphics.Drawables and Android.Renderscripts (blur hands the picture on unchanged).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable()
        {
        }

        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Rect Bounds { get; private set; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public virtual int Alpha { get; set; } = 255;
        public ColorFilter ColorFilter { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
        public void SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color.ToArgb(), mode);
        public void ClearColorFilter() => ColorFilter = null;
        public abstract void Draw(Canvas canvas);
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// The resources argument is ignored, so IntrinsicWidth and IntrinsicHeight are the raw
        /// bitmap size, whereas Android scales them by the bitmap and resource densities.
        /// </summary>
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
        public string ResourceName { get; internal set; }
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;

        public override void Draw(Canvas canvas)
        {
            if (Bitmap != null && !Bitmap.IsRecycled)
            {
                canvas.DrawBitmap(Bitmap, null, Bounds, null);
            }
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable()
        {
        }

        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override void Draw(Canvas canvas)
        {
            canvas.DrawRect(Bounds, new Paint { Color = Color });
        }
    }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable()
        {
        }

        public ShapeDrawable(Shapes.Shape shape)
        {
            Shape = shape;
        }

        public Shapes.Shape Shape { get; set; }
        public Paint Paint { get; } = new Paint();

        public override void Draw(Canvas canvas)
        {
            Shape?.Resize(Bounds.Width(), Bounds.Height());
            canvas.Save();
            canvas.Translate(Bounds.Left, Bounds.Top);
            Shape?.Draw(canvas, Paint);
            canvas.Restore();
        }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object
    {
        public float Width { get; private set; }
        public float Height { get; private set; }
        public void Resize(float width, float height) { Width = width; Height = height; }
        public abstract void Draw(Canvas canvas, Paint paint);
    }

    public class RectShape : Shape
    {
        public override void Draw(Canvas canvas, Paint paint) => canvas.DrawRect(0, 0, Width, Height, paint);
    }

    public class RoundRectShape : RectShape
    {
        readonly float[] _outerRadii;

        /// <summary>
        /// Only the first outer radius is used, for every corner, and inset and innerRadii are
        /// ignored, whereas Android gives each corner its own radii and can cut an inner hole.
        /// </summary>
        public RoundRectShape(float[] outerRadii, RectF inset, float[] innerRadii)
        {
            _outerRadii = outerRadii;
        }

        public override void Draw(Canvas canvas, Paint paint)
        {
            var radius = _outerRadii != null && _outerRadii.Length > 0 ? _outerRadii[0] : 0;
            canvas.DrawRoundRect(new RectF(0, 0, Width, Height), radius, radius, paint);
        }
    }
}

namespace Android.Renderscripts
{
    using Android.Graphics;

    public class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context context) => new RenderScript();
        public void Destroy() { }
    }

    public class Element : Java.Lang.Object
    {
        public static Element U8_4(RenderScript rs) => new Element();
    }

    public class Type : Java.Lang.Object
    {
    }

    [Flags]
    public enum AllocationUsage
    {
        Script = 1,
    }

    public class Allocation : Java.Lang.Object
    {
        public enum MipmapControl
        {
            MipmapNone, MipmapFull, MipmapOnSyncToTexture,
        }

        internal Bitmap Bitmap { get; set; }
        public Type Type { get; } = new Type();

        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b, MipmapControl mips, AllocationUsage usage) => new Allocation { Bitmap = b };
        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b) => new Allocation { Bitmap = b };
        public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation();

        public void CopyTo(Bitmap b)
        {
            if (Bitmap != null && b != null && Bitmap != b)
            {
                new Canvas(b).DrawBitmap(Bitmap, 0, 0, null);
            }
        }

        public void Destroy() { }
    }

    public class ScriptIntrinsicBlur : Java.Lang.Object
    {
        Allocation _input;

        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();
        /// <summary>
        /// Any radius is accepted and ignored, whereas Android throws unless it is above 0 and at
        /// most 25.
        /// </summary>
        public void SetRadius(float radius) { }
        public void SetInput(Allocation input) => _input = input;
        public void ForEach(Allocation output) => output.Bitmap = _input?.Bitmap;
        public void Destroy() { }
    }
}
