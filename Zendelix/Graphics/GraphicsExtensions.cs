/*
 * Converts values between the two UI layers: a drawable to a PNG stream for Forms, and a Forms
 * colour to an Android colour.
 */
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Zendelix.Graphics
{
    public static class GraphicsExtensions
    {
        // The drawn icon as a PNG stream, for ImageSource.FromStream.
        public static Stream ToStream(this Drawable drawable)
        {
            // The stream is handed to the caller, who owns and disposes it.
            var stream = new MemoryStream();
            ((BitmapDrawable)drawable).Bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            // Rewound so the reader starts at the first byte of the PNG.
            stream.Position = 0;
            return stream;
        }

        public static Color ToPlatform(this Xamarin.Forms.Color color)
        {
            // Forms channels run from 0 to 1 and are scaled to 0–255 by truncation, so 0.5 becomes
            // 127.
            return new Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255));
        }
    }
}
