// Stand-in for Mono.Android's Android.Graphics, handing the drawing on to SkiaSharp so a drawing can be saved as PNG.
using System;
using System.IO;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint _argb;

        public Color(int argb)
        {
            _argb = (uint)argb;
        }

        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            _argb = ((uint)(a & 255) << 24) | ((uint)(r & 255) << 16) | ((uint)(g & 255) << 8) | (uint)(b & 255);
        }

        public byte A => (byte)(_argb >> 24);
        public byte R => (byte)(_argb >> 16);
        public byte G => (byte)(_argb >> 8);
        public byte B => (byte)_argb;

        public int ToArgb() => (int)_argb;
        public static Color Rgb(int r, int g, int b) => new Color(r, g, b);

        public static Color Transparent => new Color(0, 0, 0, 0);
        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Gray => new Color(136, 136, 136);
        public static Color Red => new Color(255, 0, 0);
        public static Color Green => new Color(0, 255, 0);
        public static Color Blue => new Color(0, 0, 255);
        public static Color Yellow => new Color(255, 255, 0);

        public static implicit operator int(Color color) => color.ToArgb();
        internal SKColor ToSK() => new SKColor(_argb);
        public override string ToString() => "#" + _argb.ToString("X8");
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
    }

    public class Xfermode : Java.Lang.Object
    {
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            Clear, Src, Dst, SrcOver, DstOver, SrcIn, DstIn, SrcOut, DstOut, SrcAtop, DstAtop, Xor, Darken, Lighten, Multiply, Screen, Add, Overlay,
        }

        internal static SKBlendMode ToSK(Mode mode)
        {
            return (SKBlendMode)Enum.Parse(typeof(SKBlendMode), mode == Mode.Add ? "Plus" : mode.ToString());
        }
    }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode)
        {
            Mode = mode;
        }

        public PorterDuff.Mode Mode { get; }
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(int color, PorterDuff.Mode mode)
        {
            Color = color;
            Mode = mode;
        }

        public int Color { get; }
        public PorterDuff.Mode Mode { get; }
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode
        {
            Clamp, Repeat, Mirror,
        }

        internal virtual SKShader ToSK() => null;
    }

    public class LinearGradient : Shader
    {
        readonly float _x0, _y0, _x1, _y1;
        readonly int[] _colors;
        readonly TileMode _tile;

        public LinearGradient(float x0, float y0, float x1, float y1, int color0, int color1, TileMode tile)
        {
            _x0 = x0; _y0 = y0; _x1 = x1; _y1 = y1;
            _colors = new[] { color0, color1 };
            _tile = tile;
        }

        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile)
            : this(x0, y0, x1, y1, color0.ToArgb(), color1.ToArgb(), tile)
        {
        }

        internal override SKShader ToSK()
        {
            return SKShader.CreateLinearGradient(new SKPoint(_x0, _y0), new SKPoint(_x1, _y1),
                Array.ConvertAll(_colors, c => new SKColor((uint)c)), (SKShaderTileMode)(int)_tile);
        }
    }

    public class Typeface : Java.Lang.Object
    {
        internal Typeface(SKTypeface typeface)
        {
            SK = typeface;
        }

        internal SKTypeface SK { get; }

        public static Typeface Default { get; } = new Typeface(SKTypeface.Default);
        public static Typeface Serif { get; } = new Typeface(SKTypeface.FromFamilyName("serif"));

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager assets, string path)
        {
            var file = assets?.PathOf(path);
            // A missing asset falls back to Default here, whereas Android throws when the font
            // asset is not found.
            return file != null && File.Exists(file) ? new Typeface(SKTypeface.FromFile(file) ?? SKTypeface.Default) : Default;
        }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Set(left, top, right, bottom);
        }

        public Rect(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom)
        {
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public bool Contains(int x, int y) => x >= Left && x < Right && y >= Top && y < Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        internal SKRect ToSK() => new SKRect(Left, Top, Right, Bottom);
        public override string ToString() => "Rect(" + Left + ", " + Top + " - " + Right + ", " + Bottom + ")";
    }

    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Set(left, top, right, bottom);
        }

        public RectF(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom)
        {
        }

        public RectF(RectF r) : this(r.Left, r.Top, r.Right, r.Bottom)
        {
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public bool Contains(float x, float y) => x >= Left && x < Right && y >= Top && y < Bottom;

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        internal SKRect ToSK() => new SKRect(Left, Top, Right, Bottom);
    }

    public class Point : Java.Lang.Object
    {
        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    public class PointF : Java.Lang.Object
    {
        public PointF()
        {
        }

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }

    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix SK = SKMatrix.Identity;

        public void Reset() => SK = SKMatrix.Identity;
        public bool PostScale(float sx, float sy) { SK = SK.PostConcat(SKMatrix.CreateScale(sx, sy)); return true; }
    }

    public class Path : Java.Lang.Object
    {
        public enum FillType
        {
            Winding, EvenOdd, InverseWinding, InverseEvenOdd,
        }

        public enum Direction
        {
            Cw, Ccw,
        }

        internal SKPath SK { get; private set; } = new SKPath();

        public Path()
        {
        }

        public Path(Path src)
        {
            SK = new SKPath(src.SK);
        }

        internal static Path FromSvgData(string data)
        {
            var path = new Path();
            path.SK = SKPath.ParseSvgPathData(data) ?? new SKPath();
            return path;
        }

        public void MoveTo(float x, float y) => SK.MoveTo(x, y);
        public void LineTo(float x, float y) => SK.LineTo(x, y);
        public void QuadTo(float x1, float y1, float x2, float y2) => SK.QuadTo(x1, y1, x2, y2);
        public void CubicTo(float x1, float y1, float x2, float y2, float x3, float y3) => SK.CubicTo(x1, y1, x2, y2, x3, y3);
        public void Close() => SK.Close();
        public void Reset() => SK.Reset();
        /// <summary>
        /// Both inverse fill types end up as Winding here, so InverseEvenOdd fills like Winding,
        /// whereas Android fills the area outside the path.
        /// </summary>
        public void SetFillType(FillType type) => SK.FillType = type == FillType.EvenOdd ? SKPathFillType.EvenOdd : SKPathFillType.Winding;
        public void AddArc(RectF oval, float startAngle, float sweepAngle) => SK.AddArc(oval.ToSK(), startAngle, sweepAngle);
        public void AddRect(RectF rect, Direction dir) => SK.AddRect(rect.ToSK(), (SKPathDirection)(int)dir);
        public void AddRect(float left, float top, float right, float bottom, Direction dir) => SK.AddRect(new SKRect(left, top, right, bottom), (SKPathDirection)(int)dir);

        protected override void Dispose(bool disposing)
        {
            SK.Dispose();
        }
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style
        {
            Fill, Stroke, FillAndStroke,
        }

        public enum Align
        {
            Left, Center, Right,
        }

        Style _style;
        Shader _shader;
        Xfermode _xfermode;
        Typeface _typeface;

        public Paint()
        {
            Color = Color.Black;
            TextSize = 12;
        }

        public Paint(PaintFlags flags) : this()
        {
            Flags = flags;
        }

        public Paint(Paint paint) : this()
        {
            Set(paint);
        }

        public PaintFlags Flags { get; set; }
        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; }
        public Align TextAlign { get; set; }
        public Typeface Typeface => _typeface;
        public ColorFilter ColorFilter { get; set; }

        public bool AntiAlias
        {
            get { return Flags.HasFlag(PaintFlags.AntiAlias); }
            set { Flags = value ? Flags | PaintFlags.AntiAlias : Flags & ~PaintFlags.AntiAlias; }
        }

        public int Alpha
        {
            get { return Color.A; }
            set { Color = new Color(Color.R, Color.G, Color.B, value); }
        }

        public void SetStyle(Style style) => _style = style;
        public Style GetStyle() => _style;
        public Typeface SetTypeface(Typeface typeface) => _typeface = typeface;
        public Shader SetShader(Shader shader) => _shader = shader;
        public Xfermode SetXfermode(Xfermode xfermode) => _xfermode = xfermode;
        /// <summary>
        /// The filter is stored, but ToSK never reads it, so it has no effect on drawing, unlike on
        /// Android.
        /// </summary>
        public ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        /// <summary>
        /// Both overloads ignore the shadow layer here, whereas Android draws a shadow under text
        /// and shapes.
        /// </summary>
        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }
        public void SetShadowLayer(float radius, float dx, float dy, int color) { }

        /// <summary>
        /// ColorFilter is not copied here, whereas Android's Paint.set copies every setting of src,
        /// including the color filter.
        /// </summary>
        public void Set(Paint src)
        {
            Flags = src.Flags;
            Color = src.Color;
            StrokeWidth = src.StrokeWidth;
            TextSize = src.TextSize;
            TextAlign = src.TextAlign;
            _style = src._style;
            _shader = src._shader;
            _xfermode = src._xfermode;
            _typeface = src._typeface;
        }

        internal SKFont ToFont() => new SKFont(_typeface?.SK ?? SKTypeface.Default, TextSize);

        public float MeasureText(string text)
        {
            using (var font = ToFont())
            {
                return font.MeasureText(text ?? "");
            }
        }

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            using (var font = ToFont())
            {
                font.MeasureText(text.Substring(start, end - start), out var b);
                bounds.Set((int)Math.Floor(b.Left), (int)Math.Floor(b.Top), (int)Math.Ceiling(b.Right), (int)Math.Ceiling(b.Bottom));
            }
        }

        public void GetTextBounds(char[] text, int index, int count, Rect bounds) => GetTextBounds(new string(text, index, count), 0, count, bounds);

        /// <summary>
        /// Only antialiasing, color, stroke width, style, shader and a PorterDuff xfermode reach
        /// SkiaSharp here. Typeface, text size and alignment are applied only by Canvas.DrawText
        /// through ToFont, and ColorFilter is applied nowhere.
        /// </summary>
        internal SKPaint ToSK()
        {
            var paint = new SKPaint
            {
                IsAntialias = AntiAlias,
                Color = Color.ToSK(),
                StrokeWidth = StrokeWidth,
                Style = _style == Style.Fill ? SKPaintStyle.Fill : _style == Style.Stroke ? SKPaintStyle.Stroke : SKPaintStyle.StrokeAndFill,
                Shader = _shader?.ToSK(),
            };
            if (_xfermode is PorterDuffXfermode mode)
            {
                paint.BlendMode = PorterDuff.ToSK(mode.Mode);
            }
            return paint;
        }
    }

    public class TextPaint : Paint
    {
        public TextPaint()
        {
        }

        public TextPaint(PaintFlags flags) : base(flags)
        {
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        public sealed class Config
        {
            Config(SKColorType type)
            {
                ColorType = type;
            }

            internal SKColorType ColorType { get; }
            public static Config Argb8888 { get; } = new Config(SKColorType.Rgba8888);
            public static Config Rgb565 { get; } = new Config(SKColorType.Rgb565);
        }

        public sealed class CompressFormat
        {
            CompressFormat(SKEncodedImageFormat format)
            {
                Format = format;
            }

            internal SKEncodedImageFormat Format { get; }
            public static CompressFormat Png { get; } = new CompressFormat(SKEncodedImageFormat.Png);
        }

        internal Bitmap(SKBitmap bitmap)
        {
            SK = bitmap;
        }

        internal SKBitmap SK { get; private set; }

        public int Width => SK?.Width ?? 0;
        public int Height => SK?.Height ?? 0;
        public int ByteCount => SK?.ByteCount ?? 0;
        public int Density { get; set; } = 160;
        public bool IsRecycled => SK == null;

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            // Widths and heights below 1 are raised to 1 here, whereas Android throws when either
            // one is 0 or less.
            var bitmap = new SKBitmap(new SKImageInfo(Math.Max(1, width), Math.Max(1, height), config.ColorType == SKColorType.Rgb565 ? SKColorType.Rgb565 : SKColorType.Rgba8888, SKAlphaType.Premul));
            bitmap.Erase(SKColors.Transparent);
            return new Bitmap(bitmap);
        }

        /// <summary>
        /// The display is ignored, so Density stays 160, whereas Android takes the bitmap's density
        /// from the display.
        /// </summary>
        public static Bitmap CreateBitmap(Android.Util.DisplayMetrics display, int width, int height, Config config) => CreateBitmap(width, height, config);

        /// <summary>
        /// Always makes a copy here, whereas Android may return src itself when src is immutable.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap src) => new Bitmap(src.SK.Copy());

        public static Bitmap CreateBitmap(Bitmap src, int x, int y, int width, int height)
        {
            var bitmap = new SKBitmap(width, height);
            // The subset is not checked against src's size here, whereas Android throws when the
            // subset reaches outside src.
            src.SK.ExtractSubset(bitmap, new SKRectI(x, y, x + width, y + height));
            return new Bitmap(bitmap.Copy());
        }

        /// <summary>
        /// The filter flag is ignored here, whereas Android uses it to smooth a transformed bitmap.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap src, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var part = CreateBitmap(src, x, y, width, height);
            if (m == null)
            {
                return part;
            }
            var bounds = m.SK.MapRect(new SKRect(0, 0, width, height));
            var result = CreateBitmap(Math.Max(1, (int)Math.Round(bounds.Width)), Math.Max(1, (int)Math.Round(bounds.Height)), Config.Argb8888);
            using (var canvas = new SKCanvas(result.SK))
            {
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(m.SK);
                canvas.DrawBitmap(part.SK, 0, 0);
            }
            return result;
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // Always returns true once encoding is done, whereas Android returns false when the
            // bitmap could not be compressed.
            using (var data = SK.Encode(format.Format, quality))
            {
                data.SaveTo(stream);
            }
            return true;
        }

        public void Recycle()
        {
            SK?.Dispose();
            SK = null;
        }
    }

    public class Canvas : Java.Lang.Object
    {
        SKCanvas _canvas;
        Bitmap _bitmap;

        public Canvas()
        {
        }

        public Canvas(Bitmap bitmap)
        {
            SetBitmap(bitmap);
        }

        internal Canvas(SKCanvas canvas, int width, int height)
        {
            _canvas = canvas;
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsHardwareAccelerated => false;
        internal SKCanvas SK => _canvas ?? (_canvas = new SKCanvas(new SKBitmap(1, 1)));

        public void SetBitmap(Bitmap bitmap)
        {
            _bitmap = bitmap;
            _canvas = bitmap == null ? null : new SKCanvas(bitmap.SK);
            Width = bitmap?.Width ?? 0;
            Height = bitmap?.Height ?? 0;
        }

        void With(Paint paint, Action<SKPaint> draw)
        {
            using (var p = paint != null ? paint.ToSK() : new SKPaint())
            {
                draw(p);
            }
        }

        public int Save() => SK.Save();
        public void Restore() => SK.Restore();
        public void Scale(float sx, float sy) => SK.Scale(sx, sy);
        public void Scale(float sx, float sy, float px, float py) => SK.Scale(sx, sy, px, py);
        public void Translate(float dx, float dy) => SK.Translate(dx, dy);

        public void DrawColor(Color color) => SK.DrawColor(color.ToSK());
        public void DrawColor(int color) => SK.DrawColor(new SKColor((uint)color));
        public void DrawColor(Color color, PorterDuff.Mode mode) => SK.DrawColor(color.ToSK(), PorterDuff.ToSK(mode));
        public void DrawColor(int color, PorterDuff.Mode mode) => SK.DrawColor(new SKColor((uint)color), PorterDuff.ToSK(mode));
        public void DrawARGB(int a, int r, int g, int b) => SK.DrawColor(new SKColor((byte)r, (byte)g, (byte)b, (byte)a));
        public void DrawPath(Path path, Paint paint) => With(paint, p => SK.DrawPath(path.SK, p));
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) => With(paint, p => SK.DrawLine(startX, startY, stopX, stopY, p));
        public void DrawRect(Rect rect, Paint paint) => With(paint, p => SK.DrawRect(rect.ToSK(), p));
        public void DrawRect(RectF rect, Paint paint) => With(paint, p => SK.DrawRect(rect.ToSK(), p));
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) => With(paint, p => SK.DrawRect(new SKRect(left, top, right, bottom), p));
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) => With(paint, p => SK.DrawRoundRect(rect.ToSK(), rx, ry, p));
        public void DrawRoundRect(float left, float top, float right, float bottom, float rx, float ry, Paint paint) => With(paint, p => SK.DrawRoundRect(new SKRect(left, top, right, bottom), rx, ry, p));
        public void DrawCircle(float cx, float cy, float radius, Paint paint) => With(paint, p => SK.DrawCircle(cx, cy, radius, p));

        public void DrawText(string text, float x, float y, Paint paint)
        {
            using (var font = paint.ToFont())
            {
                var align = paint.TextAlign == Paint.Align.Center ? SKTextAlign.Center : paint.TextAlign == Paint.Align.Right ? SKTextAlign.Right : SKTextAlign.Left;
                With(paint, p => SK.DrawText(text ?? "", x, y, align, font, p));
            }
        }

        public void DrawText(char[] text, int index, int count, float x, float y, Paint paint) => DrawText(new string(text, index, count), x, y, paint);

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => With(paint, p => SK.DrawBitmap(bitmap.SK, left, top, p));
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) => With(paint, p => SK.DrawBitmap(bitmap.SK, src?.ToSK() ?? new SKRect(0, 0, bitmap.Width, bitmap.Height), dst.ToSK(), p));
        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint) => With(paint, p => SK.DrawBitmap(bitmap.SK, src?.ToSK() ?? new SKRect(0, 0, bitmap.Width, bitmap.Height), dst.ToSK(), p));

        public void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint)
        {
            SK.Save();
            SK.Concat(matrix.SK);
            With(paint, p => SK.DrawBitmap(bitmap.SK, 0, 0, p));
            SK.Restore();
        }

        public void DrawPicture(Picture picture) => picture.Draw(this);

        public void DrawPicture(Picture picture, RectF dst)
        {
            SK.Save();
            SK.Translate(dst.Left, dst.Top);
            if (picture.Width > 0 && picture.Height > 0)
            {
                SK.Scale(dst.Width() / picture.Width, dst.Height() / picture.Height);
            }
            picture.Draw(this);
            SK.Restore();
        }

        public void DrawPicture(Picture picture, Rect dst) => DrawPicture(picture, new RectF(dst));

        protected override void Dispose(bool disposing)
        {
            if (_bitmap != null)
            {
                _canvas?.Flush();
            }
        }
    }

    public class Picture : Java.Lang.Object
    {
        SKPictureRecorder _recorder;
        SKPicture _picture;

        public int Width { get; private set; }
        public int Height { get; private set; }

        public Canvas BeginRecording(int width, int height)
        {
            Width = width;
            Height = height;
            _recorder = new SKPictureRecorder();
            return new Canvas(_recorder.BeginRecording(new SKRect(0, 0, width, height)), width, height);
        }

        public void EndRecording()
        {
            _picture = _recorder?.EndRecording();
            _recorder?.Dispose();
            _recorder = null;
        }

        public void Draw(Canvas canvas)
        {
            if (_picture != null)
            {
                canvas.SK.DrawPicture(_picture);
            }
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object
        {
            public bool InScaled { get; set; }
            public int InTargetDensity { get; set; }
        }

        // Drawables are blank placeholders.
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id, Options opts)
        {
            // The id and opts are ignored here, so every call returns a new 64 by 64 transparent
            // bitmap, and InScaled and InTargetDensity have no effect.
            return Bitmap.CreateBitmap(64, 64, Bitmap.Config.Argb8888);
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => DecodeResource(res, id, null);

        public static Bitmap DecodeStream(Stream stream)
        {
            var bitmap = SKBitmap.Decode(stream);
            return bitmap == null ? null : new Bitmap(bitmap);
        }
    }
}
