/*
 * Defines the engine's colour value, stored as four bytes, and an extension that converts it to an
 * Android colour.
 */
namespace Zendelix.UI
{
    public enum ColorMode
    {
        RGBA
    }

    // A colour of the drawing engine, components 0..255.
    public class EngineColor
    {
        public EngineColor(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public EngineColor(int r, int g, int b, int a, ColorMode mode = ColorMode.RGBA)
        {
            // The int arguments are cast without a range check, so values wrap modulo 256: 256
            // becomes 0 and -1 becomes 255.
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        /// <summary>
        /// Each read builds a new instance, so two reads are not the same object.
        /// </summary>
        public static EngineColor White => new EngineColor(255, 255, 255);

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }
    }
}

namespace Zendelix
{
    public static class EngineColorExtensions
    {
        // No colour set (an element's BackgroundColor left null) draws transparent.
        public static global::Android.Graphics.Color ToAndroidColor(this UI.EngineColor color)
        {
            return color == null ? global::Android.Graphics.Color.Transparent : new global::Android.Graphics.Color(color.R, color.G, color.B, color.A);
        }
    }
}
