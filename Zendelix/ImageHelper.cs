/*
 * Static Android bitmap utilities for rounding corners, scaling, converting and combining
 * drawables, creating density-aware bitmaps and canvases, and blurring with a RenderScript
 * intrinsic. CreateBitmap is the shared factory behind DrawPicture and
 * CreateCanvasWithEmptyBitmap, and it defaults to the alpha-less RGB565 format unless a config is
 * passed. Callers release the bitmaps they receive, for example with DestroyBitmap.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Renderscripts;
using Zendelix.Engine.AndroidEx;

using Allocation = Android.Renderscripts.Allocation;
using Element = Android.Renderscripts.Element;
using RenderScript = Android.Renderscripts.RenderScript;
using ScriptIntrinsicBlur = Android.Renderscripts.ScriptIntrinsicBlur;

namespace Zendelix
{
    public static class ImageHelper
    {
        /// <summary>
        /// round is the corner radius in pixels for both axes; the output is ARGB8888 so the cut
        /// corners can be transparent.
        /// </summary>
        public static Bitmap MakeRoundedCorners(Bitmap bitmap, float round)
        {
            Bitmap output = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);
            using (Canvas canvas = new Canvas(output))
            using (Paint paint = new Paint())
            using (Rect rect = new Rect(0, 0, bitmap.Width, bitmap.Height))
            using (RectF rectF = new RectF(rect))
            {
                paint.AntiAlias = true;

                // Clears the new bitmap to fully transparent, so only the rounded rectangle forms
                // the mask.
                canvas.DrawARGB(0, 0, 0, 0);
                paint.Color = Color.Red;
                canvas.DrawRoundRect(rectF, round, round, paint);

                // SrcIn keeps source pixels only where the destination already has alpha, so the
                // bitmap shows through the rounded mask. The red paint colour matters only for its
                // opaque alpha.
                paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
                canvas.DrawBitmap(bitmap, rect, rect, paint);
            }

            return output;
        }

        /// <summary>
        /// The ref parameter lets the caller's variable be set to null after recycling; passing a
        /// null bitmap throws.
        /// </summary>
        public static void DestroyBitmap(ref Bitmap bm)
        {
            bm.Recycle();
            bm.Dispose();
            bm = null;
        }

        public static void DrawPicture(Picture p, Canvas c, Context context, float scaleX = 1, float scaleY = 1)
        {
            // On a hardware-accelerated canvas the picture is first played into an offscreen
            // ARGB8888 bitmap of the picture's size, which is then drawn at the origin. Otherwise
            // the picture is drawn directly.
            if (c.IsHardwareAccelerated)
            {
                using (Bitmap b = CreateBitmap(p.Width, p.Height, context, Bitmap.Config.Argb8888))
                using (Canvas canvas = new Canvas(b))
                {
                    p.Draw(canvas);
                    c.DrawBitmap(b, 0, 0, new Paint {AntiAlias = true});
                }
            }

            else
            {
                c.DrawPicture(p);
            }
        }

        /// <summary>
        /// For example, a 200x100 bitmap resized to 50x50 gives scale factors 0.25 and 0.5.
        /// Filtering is off, so pixels are sampled without smoothing.
        /// </summary>
        public static Bitmap GetResizedBitmap(Bitmap bm, int newWidth, int newHeight)
        {
            int width = bm.Width,
                height = bm.Height;

            float scaleWidth = ((float) newWidth) / width,
                scaleHeight = ((float) newHeight) / height;

            Matrix matrix = new Matrix();
            matrix.PostScale(scaleWidth, scaleHeight);

            return Bitmap.CreateBitmap(bm, 0, 0, width, height, matrix, false);
        }

        /// <summary>
        /// A BitmapDrawable hands back its own Bitmap property. Any other drawable is drawn into a
        /// new ARGB8888 bitmap of its intrinsic size, which fails for drawables reporting -1, such
        /// as plain colour drawables.
        /// </summary>
        public static Bitmap DrawableToBitmap(Drawable drawable)
        {
            if (drawable is BitmapDrawable)
            {
                return ((BitmapDrawable) drawable).Bitmap;
            }

            Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            using (Canvas canvas = new Canvas(bitmap))
            {
                drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
                drawable.Draw(canvas);

                return bitmap;
            }
        }

        /// <summary>
        /// The back drawable fills a bitmap of its intrinsic size. The front drawable is drawn over
        /// it at the left, top, right and bottom pixel bounds fl, ft, fr and fb, in that bitmap's
        /// coordinates.
        /// </summary>
        public static BitmapDrawable CombineDrawables(Context context, Drawable backDrawable, Drawable frontDrawable, 
            int fl, int ft, int fr, int fb)
        {
            using (Bitmap bitmap = Bitmap.CreateBitmap(backDrawable.IntrinsicWidth, backDrawable.IntrinsicHeight, Bitmap.Config.Argb8888))
            using (Canvas canvas = new Canvas(bitmap))
            {
                backDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);
                backDrawable.Draw(canvas);

                frontDrawable.SetBounds(fl, ft, fr, fb);
                frontDrawable.Draw(canvas);

                return new BitmapDrawable(context.Resources, bitmap);
            }
        }

        /// <summary>
        /// The bitmap is returned through out so the caller keeps a reference to release after
        /// drawing on the canvas.
        /// </summary>
        public static Canvas CreateCanvasWithEmptyBitmap(
            out Bitmap bitmap, 
            int width, int height,
            Context context, 
            Bitmap.Config bitmapConfig = null)
        {
            bitmapConfig = bitmapConfig ?? Bitmap.Config.Rgb565;
            bitmap = CreateBitmap(width, height, context, bitmapConfig);

            return new Canvas(bitmap);
        }

        public static Bitmap CreateBitmap(int width, int height, Context context, Bitmap.Config bitmapConfig = null)
        {
            bitmapConfig = bitmapConfig ?? Bitmap.Config.Rgb565;

            Bitmap bitmap;
            // From API 17 the DisplayMetrics overload is used. The density is then set explicitly
            // on both paths, so older versions get the same density.
            if (Build.VERSION.SdkInt.CompareTo(BuildVersionCodes.JellyBeanMr1) >= 0)
            {
                bitmap = Bitmap.CreateBitmap(context.Resources.DisplayMetrics, width, height, bitmapConfig);
            }
            else
            {
                bitmap = Bitmap.CreateBitmap(width, height, bitmapConfig);
            }

            bitmap.Density = (int) context.Resources.DisplayMetrics.DensityDpi;
            return bitmap;
        }

        public static Bitmap CreateBlurredImage(Context context, Bitmap originalBitmap, int radius)
        {
            // Below API 17 the original bitmap is returned unblurred, so callers may get back the
            // same instance they passed in.
            if (!Compatibility.IsJellyBeanMr1AndGreater)
            {
                return originalBitmap;
            }

            Bitmap result = Bitmap.CreateBitmap(originalBitmap);
            RenderScript rs = RenderScript.Create(context);
            Allocation overlayAlloc = Allocation.CreateFromBitmap(rs, originalBitmap, Allocation.MipmapControl.MipmapFull, AllocationUsage.Script);
            Allocation blurredAlloc = Allocation.CreateTyped(rs, overlayAlloc.Type);

            // The blur runs on four 8-bit channels per pixel, and RenderScript accepts only radii
            // above 0 and up to 25.
            ScriptIntrinsicBlur blur = ScriptIntrinsicBlur.Create(rs, Element.U8_4(rs));
            blur.SetInput(overlayAlloc);
            blur.SetRadius(radius);
            blur.ForEach(blurredAlloc);

            // The blurred pixels are copied into result, which was created from the original so it
            // matches its size and config.
            blurredAlloc.CopyTo(result);
            return result;
        }
    }
}
