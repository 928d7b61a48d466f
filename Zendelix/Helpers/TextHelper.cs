using System;
using System.Drawing;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;

namespace Zendelix.Helpers
{
    // A chord name with its raised tail ("C" + "maj7"), as the piano view shows and the draw adapter draws it.
    public class ChordString : SpannableString
    {
        /// <summary>
        /// Name and tail are one string here, so the tail's span starts at text.Length.
        /// </summary>
        public ChordString(string text, string tail, float kerning) : base(text + tail)
        {
            Text = text;
            // A null tail is kept as empty so drawing can test its length.
            Tail = tail ?? string.Empty;
            Kerning = kerning;
        }

        public string Text { get; }
        public string Tail { get; }
        public float Kerning { get; }
    }

    public static class TextHelper
    {
        public const float TailSize = 0.6f;

        // The largest font size at which the text fits the box, with the bounds at that size.
        public static MeasureResult MeasureText(Paint paint, string text, int maxWidth, int maxHeight)
        {
            // Binary search on the font size between 1 and twice the box height, e.g. 1..80 for
            // height 40.
            float low = 1, high = Math.Max(2, maxHeight * 2);
            var result = new MeasureResult { FontSize = low, Bounds = SizeF.Empty };
            using (var bounds = new Rect())
            {
                // At most 20 halvings, stopping once the range is under half a point.
                for (var i = 0; i < 20 && high - low > 0.5f; i++)
                {
                    var size = (low + high) / 2;
                    paint.TextSize = size;
                    paint.GetTextBounds(text, 0, text.Length, bounds);
                    if (bounds.Width() <= maxWidth && bounds.Height() <= maxHeight)
                    {
                        // A fitting size raises the lower bound and becomes the result. If none
                        // fits, size 1 with empty bounds is returned.
                        low = size;
                        result = new MeasureResult { FontSize = size, Bounds = new SizeF(bounds.Width(), bounds.Height()) };
                    }
                    else
                    {
                        high = size;
                    }
                }
            }
            // The paint is left at the chosen size.
            paint.TextSize = result.FontSize;
            return result;
        }

        public static ChordString GetAttributedChordString(string text, string tail, float kerning)
        {
            var result = new ChordString(text, tail, kerning);
            if (!string.IsNullOrEmpty(tail))
            {
                // The tail is drawn at 60% of the name's size.
                result.SetSpan(new RelativeSizeSpan(TailSize), text.Length, text.Length + tail.Length, SpanTypes.ExclusiveExclusive);
            }
            return result;
        }

        // Draws the name at the point (its baseline) and the tail smaller, raised to the top of the name.
        public static void DrawAttributedChordString(ChordString str, Canvas canvas, Paint paint, System.Drawing.PointF point, SizeF bounds, Context context)
        {
            canvas.DrawText(str.Text, point.X, point.Y, paint);
            if (str.Tail.Length == 0)
            {
                return;
            }
            var size = paint.TextSize;
            // The tail starts after the name, plus kerning scaled by the font size.
            var x = point.X + paint.MeasureText(str.Text) + str.Kerning * size;
            paint.TextSize = size * TailSize;
            // The baseline is raised by 40% of the size: at size 20 the tail is drawn at 12, 8 px
            // higher.
            canvas.DrawText(str.Tail, x, point.Y - size * (1 - TailSize), paint);
            // Restores the paint's size for the caller.
            paint.TextSize = size;
        }
    }
}
