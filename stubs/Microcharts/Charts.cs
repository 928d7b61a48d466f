// Stand-in for Microcharts: chart entries and charts that draw themselves with SkiaSharp.
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;

namespace Microcharts
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }

    public class Entry
    {
        public Entry(float value)
        {
            Value = value;
        }

        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; } = SKColors.Black;
        public SKColor TextColor { get; set; } = SKColors.Gray;
    }

    public abstract class Chart
    {
        private IEnumerable<Entry> _entries = new List<Entry>();

        public event EventHandler Invalidated;

        public IEnumerable<Entry> Entries
        {
            get { return _entries; }
            set
            {
                _entries = value ?? new List<Entry>();
                // Only a new Entries value raises Invalidated here, while in Microcharts changing
                // the other drawing properties raises it too.
                Invalidated?.Invoke(this, EventArgs.Empty);
            }
        }

        public SKColor BackgroundColor { get; set; } = SKColors.White;
        public SKColor LabelColor { get; set; } = SKColors.Gray;
        public float LabelTextSize { get; set; } = 16;
        public float Margin { get; set; } = 20;
        /// <summary>
        /// This is only stored: Draw never reads it and never animates, while Microcharts animates
        /// the entries in when it is true.
        /// </summary>
        public bool IsAnimated { get; set; } = true;

        public void Draw(SKCanvas canvas, int width, int height)
        {
            canvas.Clear(BackgroundColor);
            var entries = Entries.ToList();
            if (entries.Count > 0)
            {
                DrawContent(canvas, entries, width, height);
            }
        }

        protected abstract void DrawContent(SKCanvas canvas, List<Entry> entries, int width, int height);

        protected void DrawLabel(SKCanvas canvas, string text, SKColor color, float x, float y)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            using (var font = new SKFont { Size = LabelTextSize })
            using (var paint = new SKPaint { Color = color, IsAntialias = true })
            {
                canvas.DrawText(text, x, y, SKTextAlign.Center, font, paint);
            }
        }
    }

    // A ring of slices, one per entry, sized by value.
    public class DonutChart : Chart
    {
        public float HoleRadius { get; set; } = 0.5f;

        protected override void DrawContent(SKCanvas canvas, List<Entry> entries, int width, int height)
        {
            float total = entries.Sum(e => Math.Abs(e.Value));
            float radius = Math.Max(1, Math.Min(width, height) / 2f - Margin);
            var center = new SKPoint(width / 2f, height / 2f);
            var rect = new SKRect(center.X - radius, center.Y - radius, center.X + radius, center.Y + radius);
            float start = -90;
            foreach (var entry in entries)
            {
                float sweep = total > 0 ? 360f * Math.Abs(entry.Value) / total : 360f / entries.Count;
                using (var paint = new SKPaint { Color = entry.Color, Style = SKPaintStyle.Stroke, StrokeWidth = radius * (1 - HoleRadius), IsAntialias = true })
                using (var path = new SKPath())
                {
                    var inner = new SKRect(rect.Left + paint.StrokeWidth / 2, rect.Top + paint.StrokeWidth / 2, rect.Right - paint.StrokeWidth / 2, rect.Bottom - paint.StrokeWidth / 2);
                    path.AddArc(inner, start, sweep);
                    canvas.DrawPath(path, paint);
                }
                double middle = (start + sweep / 2) * Math.PI / 180;
                DrawLabel(canvas, entry.Label, LabelColor, center.X + (float)Math.Cos(middle) * (radius + Margin / 2), center.Y + (float)Math.Sin(middle) * (radius + Margin / 2));
                start += sweep;
            }
        }
    }

    // Points joined by a line, one per entry, left to right.
    public class LineChart : Chart
    {
        /// <summary>
        /// Both orientations are only stored: DrawLabel always writes horizontally, while
        /// Microcharts turns the labels when set to Vertical.
        /// </summary>
        public Orientation LabelOrientation { get; set; } = Orientation.Horizontal;
        public Orientation ValueLabelOrientation { get; set; } = Orientation.Horizontal;
        public float LineSize { get; set; } = 3;
        public float PointSize { get; set; } = 14;

        protected override void DrawContent(SKCanvas canvas, List<Entry> entries, int width, int height)
        {
            float max = Math.Max(entries.Max(e => e.Value), 0);
            float min = Math.Min(entries.Min(e => e.Value), 0);
            float range = max - min == 0 ? 1 : max - min;
            float top = Margin + LabelTextSize;
            float bottom = height - Margin - LabelTextSize;
            float step = entries.Count > 1 ? (width - 2 * Margin) / (entries.Count - 1) : 0;
            var points = entries.Select((e, i) => new SKPoint(Margin + i * step, bottom - (e.Value - min) / range * (bottom - top))).ToList();
            using (var line = new SKPaint { Color = entries[0].Color, Style = SKPaintStyle.Stroke, StrokeWidth = LineSize, IsAntialias = true })
            {
                for (int i = 1; i < points.Count; i++)
                {
                    canvas.DrawLine(points[i - 1], points[i], line);
                }
            }
            for (int i = 0; i < points.Count; i++)
            {
                using (var point = new SKPaint { Color = entries[i].Color, IsAntialias = true })
                {
                    canvas.DrawCircle(points[i], PointSize / 2, point);
                }
                DrawLabel(canvas, entries[i].ValueLabel, entries[i].Color, points[i].X, points[i].Y - PointSize);
                DrawLabel(canvas, entries[i].Label, entries[i].TextColor, points[i].X, height - Margin / 2);
            }
        }
    }
}
