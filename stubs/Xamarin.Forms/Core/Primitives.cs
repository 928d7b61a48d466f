// Stand-in for Xamarin.Forms: value types (Color, Thickness, Rectangle, Point, Size, LayoutOptions, GridLength), Easing, Keyboard and enums.
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Xamarin.Forms
{
    /// <summary>
    /// These enums carry only some of the members of their Xamarin.Forms counterparts, though the
    /// values given match the library's, so code naming a member absent here, such as
    /// FontAttributes.Italic, does not compile against this stub.
    /// </summary>
    public enum StackOrientation { Vertical, Horizontal }
    public enum ScrollOrientation { Vertical, Horizontal, Both }
    public enum TextAlignment { Start, Center, End }
    public enum LineBreakMode { NoWrap, WordWrap, TailTruncation }
    [Flags] public enum FontAttributes { None = 0, Bold = 1 }
    [Flags] public enum TextDecorations { None = 0, Underline = 1 }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum GridUnitType { Absolute, Star, Auto }
    [Flags] public enum AbsoluteLayoutFlags { None = 0, PositionProportional = 3, All = -1 }
    public enum ToolbarItemOrder { Default, Primary }
    public enum SeparatorVisibility { Default, None }
    public enum ListViewCachingStrategy { RetainElement = 0, RecycleElement = 1 }
    public enum ItemsLayoutOrientation { Vertical, Horizontal }
    public enum SelectionMode { None, Single }
    [Flags] public enum KeyboardFlags { None = 0, CapitalizeNone = 32, All = -1 }
    public enum TargetIdiom { Unsupported, Phone }
    public enum NamedSize { Default, Small, Body, Header, Title }
    public enum LayoutAlignment { Start, Center, End, Fill }

    public struct Color
    {
        public Color(double r, double g, double b, double a)
        {
            R = Clamp(r);
            G = Clamp(g);
            B = Clamp(b);
            A = Clamp(a);
            IsDefault = false;
        }

        public Color(double r, double g, double b) : this(r, g, b, 1)
        {
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public bool IsDefault { get; private set; }

        public static Color Default { get { var c = new Color(-1, -1, -1, -1); c.IsDefault = true; return c; } }
        public static Color Transparent { get { return new Color(1, 1, 1, 0); } }
        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color White { get { return new Color(1, 1, 1); } }
        public static Color Gray { get { return FromRgb(0x80, 0x80, 0x80); } }
        public static Color LightGray { get { return FromRgb(0xD3, 0xD3, 0xD3); } }
        public static Color Red { get { return new Color(1, 0, 0); } }
        public static Color Green { get { return FromRgb(0, 0x80, 0); } }
        public static Color Blue { get { return new Color(0, 0, 1); } }
        public static Color Yellow { get { return new Color(1, 1, 0); } }

        public Color MultiplyAlpha(double alpha)
        {
            return new Color(R, G, B, A * alpha);
        }

        public static Color FromRgb(int r, int g, int b)
        {
            return FromRgba(r, g, b, 255);
        }

        public static Color FromRgb(double r, double g, double b)
        {
            return new Color(r, g, b);
        }

        public static Color FromRgba(int r, int g, int b, int a)
        {
            return new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
        }

        public static Color FromRgba(double r, double g, double b, double a)
        {
            return new Color(r, g, b, a);
        }

        /// <summary>
        /// An empty or non-hexadecimal string throws FormatException from uint.Parse here, whereas
        /// Xamarin.Forms returns Color.Default for input shorter than three characters instead of
        /// throwing.
        /// </summary>
        public static Color FromHex(string hex)
        {
            string h = hex.Trim().TrimStart('#');
            if (h.Length == 3 || h.Length == 4)
            {
                string expanded = "";
                foreach (char c in h)
                {
                    expanded += new string(c, 2);
                }
                h = expanded;
            }
            uint v = uint.Parse(h, NumberStyles.HexNumber);
            if (h.Length == 6)
            {
                v |= 0xFF000000;
            }
            return FromRgba((int)((v >> 16) & 0xFF), (int)((v >> 8) & 0xFF), (int)(v & 0xFF), (int)(v >> 24));
        }

        // XAML: a name (White) or a hex value (#RRGGBB).
        public static Color Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("#"))
            {
                return FromHex(s);
            }
            // Color has no Parse in Xamarin.Forms, whose XAML color converter knows many more
            // named colors; here only the static properties of this struct resolve, matched
            // ignoring case, and any other name throws FormatException.
            var p = typeof(Color).GetProperty(s, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            if (p == null)
            {
                throw new FormatException("Unknown color " + s);
            }
            return (Color)p.GetValue(null);
        }

        public static bool operator ==(Color a, Color b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Color a, Color b)
        {
            return !a.Equals(b);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(R, G, B, A);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "[Color: A={0}, R={1}, G={2}, B={3}]", A, R, G, B);
        }

        private static double Clamp(double v)
        {
            // Any component of exactly -1 stays -1 here, so new Color(-1, 0, 0) keeps R at -1 with
            // IsDefault false; Xamarin.Forms clamps every component of an RGB color to 0..1 and
            // keeps -1 only for Color.Default.
            return v < 0 ? (v == -1 ? -1 : 0) : (v > 1 ? 1 : v);
        }
    }

    public struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double HorizontalThickness { get { return Left + Right; } }
        public double VerticalThickness { get { return Top + Bottom; } }

        public static implicit operator Thickness(double uniformSize)
        {
            return new Thickness(uniformSize);
        }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public static Point Zero { get { return new Point(); } }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
        public static Size Zero { get { return new Size(); } }
    }

    public struct SizeRequest
    {
        public SizeRequest(Size request)
        {
            Request = request;
        }

        public Size Request { get; }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return X + Width; } }
        public double Bottom { get { return Y + Height; } }
        public Point Location { get { return new Point(X, Y); } }
        public Size Size { get { return new Size(Width, Height); } }
        public Point Center { get { return new Point(X + Width / 2, Y + Height / 2); } }
        public static Rectangle Zero { get { return new Rectangle(); } }
    }

    public struct LayoutOptions
    {
        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);

        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; set; }
        public bool Expands { get; set; }
    }

    public struct GridLength
    {
        public GridLength(double value) : this(value, GridUnitType.Absolute)
        {
        }

        /// <summary>
        /// Negative or NaN values are accepted here, while the Xamarin.Forms constructor throws
        /// ArgumentException for them.
        /// </summary>
        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public static GridLength Auto { get { return new GridLength(1, GridUnitType.Auto); } }
        public static GridLength Star { get { return new GridLength(1, GridUnitType.Star); } }

        public static implicit operator GridLength(double absoluteValue)
        {
            return new GridLength(absoluteValue);
        }

        internal static GridLength Parse(string s)
        {
            s = s.Trim();
            if (s.Equals("Auto", StringComparison.OrdinalIgnoreCase))
            {
                return Auto;
            }
            if (s.EndsWith("*"))
            {
                string n = s.TrimEnd('*');
                return new GridLength(n.Length == 0 ? 1 : double.Parse(n, CultureInfo.InvariantCulture), GridUnitType.Star);
            }
            return new GridLength(double.Parse(s, CultureInfo.InvariantCulture));
        }

        internal static object ParseDefinitions(string s, Type collectionType)
        {
            bool isColumns = collectionType == typeof(ColumnDefinitionCollection);
            var cols = new ColumnDefinitionCollection();
            var rows = new RowDefinitionCollection();
            foreach (string part in s.Split(','))
            {
                if (isColumns)
                {
                    cols.Add(new ColumnDefinition { Width = Parse(part) });
                }
                else
                {
                    rows.Add(new RowDefinition { Height = Parse(part) });
                }
            }
            return isColumns ? (object)cols : rows;
        }
    }

    public sealed class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);

        public GridLength Width
        {
            get { return (GridLength)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }
    }

    public sealed class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star);

        public GridLength Height
        {
            get { return (GridLength)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }
    }

    public sealed class ColumnDefinitionCollection : ObservableCollection<ColumnDefinition>
    {
    }

    public sealed class RowDefinitionCollection : ObservableCollection<RowDefinition>
    {
    }

    /// <summary>
    /// Unlike Xamarin.Forms, this Easing has no Ease method, so nothing here evaluates the stored
    /// function, and curves such as Linear or CubicIn are absent.
    /// </summary>
    public class Easing
    {
        public static readonly Easing SinIn = new Easing(x => 1 - Math.Cos(x * Math.PI / 2));
        public static readonly Easing SinOut = new Easing(x => Math.Sin(x * Math.PI / 2));
        public static readonly Easing CubicOut = new Easing(x => Math.Pow(x - 1, 3) + 1);
        public static readonly Easing BounceOut = new Easing(x => 1 - Math.Abs(Math.Cos(x * 3 * Math.PI)) * (1 - x));
        public static readonly Easing SpringOut = new Easing(x => (x - 1) * (x - 1) * (2.7 * (x - 1) + 1.7) + 1);

        private readonly Func<double, double> _easingFunc;

        public Easing(Func<double, double> easingFunc)
        {
            _easingFunc = easingFunc;
        }

        public static implicit operator Easing(Func<double, double> func)
        {
            return new Easing(func);
        }
    }

    public class Keyboard
    {
        private Keyboard(KeyboardFlags flags)
        {
            Flags = flags;
        }

        public KeyboardFlags Flags { get; }
        public static Keyboard Default { get; } = new Keyboard(KeyboardFlags.None);

        public static Keyboard Create(KeyboardFlags flags)
        {
            return new Keyboard(flags);
        }
    }
}
