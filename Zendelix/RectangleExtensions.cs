/*
 * Edge and centre readers for RectangleF: with X=10 and Width=30, MinX is 10, MidX 25 and MaxX 40,
 * and the Y versions work the same way on Y and Height.
 */
using System.Drawing;

namespace Zendelix
{
    public static class RectangleExtensions
    {
        public static float MaxX(this RectangleF rect)
        {
            return rect.X + rect.Width;
        }
        public static float MaxY(this RectangleF rect)
        {
            return rect.Y + rect.Height;
        }

        public static float MinX(this RectangleF rect)
        {
            return rect.X;
        }
        public static float MinY(this RectangleF rect)
        {
            return rect.Y;
        }

        public static float MidX(this RectangleF rect)
        {
            return rect.X + rect.Width / 2f;
        }
        public static float MidY(this RectangleF rect)
        {
            return rect.Y + rect.Height / 2f;
        }
    }
}
