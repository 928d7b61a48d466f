/*
 * Small Android helpers for drawing and input: the screen class, point distance, touch actions
 * mapped to the shared gesture states, time-signature glyph codes, and arcs and rectangles turned
 * into Android graphics types. The helpers don't depend on each other. PrimitiveArc works out its
 * start and sweep once, in the constructor.
 */
using System;
using System.Drawing;
using Android.Views;
using Zendelix.Enums;

namespace Zendelix.Helpers
{
    public enum MarginLocation
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3
    }

    public static class PlatformHelper
    {
        // A phone when the smallest screen side is under 600 dp.
        public static bool IsPhone => global::Android.App.Application.Context.Resources.Configuration.SmallestScreenWidthDp < 600;
    }

    public static class MathHelper
    {
        public static float DistanceBetweenPoints(PointF a, PointF b)
        {
            var dx = a.X - b.X;
            var dy = a.Y - b.Y;
            // Euclidean distance: (0,0) to (3,4) gives sqrt(9 + 16) = 5.
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }

    public static class GestureHelper
    {
        public static GestureRecognizerState GestureStateToCommonState(MotionEventActions action)
        {
            // The mask strips the pointer-index bits, so a second finger's PointerDown or
            // PointerUp still reaches its case.
            switch (action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    return GestureRecognizerState.Began;
                case MotionEventActions.Move:
                    return GestureRecognizerState.Changed;
                case MotionEventActions.Up:
                case MotionEventActions.PointerUp:
                    return GestureRecognizerState.Ended;
                case MotionEventActions.Cancel:
                case MotionEventActions.Outside:
                    return GestureRecognizerState.Cancelled;
                default:
                    return GestureRecognizerState.Unknown;
            }
        }
    }

    // The SMuFL time-signature digits: numerator glyphs from U+E080 (timeSig0), denominators the same digits.
    public static class RhythmChars
    {
        private const int TimeSigZero = 0xE080;

        public static int GetNumeratorChar(int numerator)
        {
            // The input is clamped into 0..9 before it is added, so one digit glyph comes back.
            return TimeSigZero + Math.Max(0, Math.Min(9, numerator));
        }

        public static int GetDenumeratorChar(int denumerator)
        {
            return TimeSigZero + Math.Max(0, Math.Min(9, denumerator));
        }
    }

    // An arc around (x, y) from startAngle to endAngle (degrees), as Android's addArc wants it: oval, start, sweep.
    public class PrimitiveArc
    {
        private readonly float _x;
        private readonly float _y;
        private readonly float _radius;

        public PrimitiveArc(float x, float y, float radius, float startAngle, float endAngle, bool clockWise)
        {
            _x = x;
            _y = y;
            _radius = radius;
            StartAngle = startAngle;
            // In C#, % keeps the sign of the dividend, so the raw sweep lies between -360 and 360.
            // The next two lines give it the sign of the direction. Example: start 350, end 10,
            // clockwise gives -340, then +360 = 20.
            var sweep = (endAngle - startAngle) % 360;
            if (clockWise && sweep < 0) sweep += 360;
            // Counter-clockwise from 10 to 350 gives 340, then -360 = -20.
            if (!clockWise && sweep > 0) sweep -= 360;
            // Angles that differ by a whole turn, such as 0 and 360, give a full circle instead of
            // nothing. Identical angles keep a sweep of 0.
            SweepAngle = sweep == 0 && endAngle != startAngle ? 360 : sweep;
        }

        public float StartAngle { get; }

        public float SweepAngle { get; }

        public global::Android.Graphics.RectF getOval()
        {
            // The square that bounds the circle of _radius centred on (_x, _y).
            return new global::Android.Graphics.RectF(_x - _radius, _y - _radius, _x + _radius, _y + _radius);
        }
    }

    public static class RectangleFExtensions
    {
        public static global::Android.Graphics.RectF ToAndroidRectF(this RectangleF rect)
        {
            return new global::Android.Graphics.RectF(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }
    }
}
