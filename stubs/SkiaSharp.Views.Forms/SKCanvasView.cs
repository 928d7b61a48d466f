// Stand-in for SkiaSharp.Views.Forms: SKCanvasView paints on a real SkiaSharp raster surface when invalidated.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        // Size used while the view has neither a laid-out nor a requested size.
        private const int FallbackWidth = 320;
        private const int FallbackHeight = 240;

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        // The picture of the last paint, for whoever wants to look at what was drawn.
        public SKImage LastSnapshot { get; private set; }

        public void InvalidateSurface()
        {
            var info = new SKImageInfo(PixelSize(Width, WidthRequest, FallbackWidth), PixelSize(Height, HeightRequest, FallbackHeight));
            using (var surface = SKSurface.Create(info))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                surface.Canvas.Flush();
                var previous = LastSnapshot;
                LastSnapshot = surface.Snapshot();
                previous?.Dispose();
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        private static int PixelSize(double size, double request, int fallback)
        {
            if (size > 0)
            {
                return (int)Math.Ceiling(size);
            }
            return request > 0 ? (int)Math.Ceiling(request) : fallback;
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
        }
    }
}
