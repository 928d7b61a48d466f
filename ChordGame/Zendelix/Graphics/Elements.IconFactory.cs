/*
 * Builds square, tinted Android bitmap drawables for the app's icons. Each public icon method
 * picks a render delegate, uses white when no colour is given, sets any scale and offset tweaks
 * for that glyph, and passes them to GetAwesomeIconNew. GetAwesomeIconNew looks the drawable up in
 * _imageWeakTable by a key made from every argument, and renders it again on a miss or when the
 * cached one is no longer usable. Rendering makes a bitmap of the icon size, a canvas whose
 * transform maps glyph units onto pixels (flipping y by default), and an anti-aliased fill paint
 * in the requested colour, then lets the delegate draw. GetCircleIcon draws a filled circle with
 * an optional border and centred text directly, without the cache.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Zendelix.Helpers;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using Color = Android.Graphics.Color;
using PointF = System.Drawing.PointF;

namespace Zendelix.Graphics
{
    /// <summary>
    /// View elements served by android drawable objects, e.g.drawings and vector illustrations.
    /// </summary>
    public partial class Elements
    {
        /// <summary>
        /// Delegate used when renderer does not know what type use.
        /// </summary>
        public delegate Drawable GetIconDelegate(float size, Color? color = null);

        /// <summary>
        /// Each icon method below passes its delegate to GetAwesomeIconNew with the defaults scale
        /// 2500, offset 0 and a flipped y axis unless it overrides them, so repeated calls with
        /// equal arguments return the same cached drawable instance.
        /// </summary>
        public static BitmapDrawable ChevronRight(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_chevron_right2, size, color ?? Color.White);
        }

        public static BitmapDrawable Repeat(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_repeat, size, color ?? Color.White);
        }

        public static BitmapDrawable Infinity(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_infinity, size, color ?? Color.White);
        }

        public static BitmapDrawable Sampler(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_sampler, size, color ?? Color.White);
        }

        public static BitmapDrawable Note(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_note, size, color ?? Color.White);
        }

        public static BitmapDrawable Notes(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_notes, size, color ?? Color.White);
        }

        public static BitmapDrawable More(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_more, size, color ?? Color.White);
        }

        public static BitmapDrawable Section(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_list_alt, size, color ?? Color.White);
        }

        public static BitmapDrawable Play(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_play2, size, color ?? Color.White);
        }

        public static BitmapDrawable Pause(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_pause2, size, color ?? Color.White);
        }

        public static BitmapDrawable Stop(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_stop2, size, color ?? Color.White);
        }

        public static BitmapDrawable Headphones(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_headphones, size, color ?? Color.White);
        }

        public static BitmapDrawable StepBackward(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_step_backward2, size, color ?? Color.White);
        }

        public static BitmapDrawable Mute(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_mute, size, color ?? Color.White);
        }

        public static BitmapDrawable Solo(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_microphone, size, color ?? Color.White);
        }

        public static BitmapDrawable Share(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_share2, size, color ?? Color.White);
        }

        public static BitmapDrawable OptionsVertical(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_option_vertical, size, color ?? Color.White);
        }

        public static BitmapDrawable Globe(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_globe2, size, color ?? Color.White);
        }

        public static BitmapDrawable EyeOpen(float size, Color? color = null)
        {
            // A scale of 2800 draws the glyph smaller: at size 24 a shape 2500 units wide spans
            // 2500 * 24 / 2800, about 21.4 px instead of 24, and the offset then moves it 1 px
            // right and 1 px up.
            return GetAwesomeIconNew(icon_eye_open, size, color ?? Color.White, scale: 2800, offset: 1);
        }

        public static BitmapDrawable Like(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_heart, size, color ?? Color.White);
        }

        public static BitmapDrawable LikeEmpty(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_heart_empty2, size, color ?? Color.White);
        }

        public static BitmapDrawable Plus(float size, Color? color = null)
        {
            // The offset is in pixels because it is applied before the scaling, so the plus moves
            // 3 px right and, on the flipped axis, 3 px up at every icon size.
            return GetAwesomeIconNew(icon_plus, size, color ?? Color.White, offset: 3);
        }

        public static BitmapDrawable ThumbsUp(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_thumbsup, size, color ?? Color.White);
        }

        public static BitmapDrawable Comments(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_comments, size, color ?? Color.White);
        }

        /// <summary>
        /// Edit, EditText, Remove, Clean and RemoveBin take no colour argument and always render
        /// white.
        /// </summary>
        public static BitmapDrawable Edit(float size)
        {
            return GetAwesomeIconNew(icon_transfer, size, Color.White);
        }

        public static BitmapDrawable EditText(float size)
        {
            return GetAwesomeIconNew(icon_edit2, size, Color.White, offset: 5);
        }

        public static BitmapDrawable Remove(float size)
        {
            return GetAwesomeIconNew(icon_remove2, size, Color.White);
        }

        public static BitmapDrawable Clean(float size)
        {
            return GetAwesomeIconNew(icon_clean, size, Color.White);
        }

        public static BitmapDrawable Facebook(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_facebook_sign2, size, color ?? Color.White);
        }

        public static BitmapDrawable Google(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_google_plus_sign2, size, color ?? Color.White);
        }

        public static BitmapDrawable Twitter(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_twitter_sign2, size, color ?? Color.White);
        }

        public static BitmapDrawable RemoveBin(float size)
        {
            return GetAwesomeIconNew(icon_bin, size, Color.White);
        }

        public static BitmapDrawable Search(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_search2, size, color ?? Color.White);
        }

        public static BitmapDrawable ZoomIn(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_zoomin, size, color ?? Color.White);
        }

        public static BitmapDrawable ZoomOut(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_zoomout, size, color ?? Color.White);
        }

        public static BitmapDrawable SquarePlus(float size, Color? color = null)
        {
            // With scale 1100 the full icon side equals 1100 glyph units, so at size 22 each unit
            // is 0.02 px.
            return GetAwesomeIconNew(icon_square_plus, size, color ?? Color.White, scale: 1100);
        }

        public static BitmapDrawable SquareMinus(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_square_minus, size, color ?? Color.White, scale: 1100);
        }

        public static BitmapDrawable Courses(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_education, size, color ?? Color.White, scale: 2800);
        }

        public static BitmapDrawable Add(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_add, size, color ?? Color.White, offset: 4, scale: 2800);
        }

        public static BitmapDrawable Ok(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_ok2, size, color ?? Color.White, scale: 2800, offset: 1.5f);
        }

        public static BitmapDrawable Check(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_check, size, color ?? Color.White, offset: 4);
        }

        public static BitmapDrawable Mixer(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_adjustalt, size, color ?? Color.White);
        }

        public static BitmapDrawable Metronome(float size, Color? color = null)
        {
            // Metronome keeps y pointing down by turning off the flip, and treats 400 units as the
            // full side, so at size 40 one unit is 0.1 px.
            return GetAwesomeIconNew(icon_metronome, size, color ?? Color.White, scale: 400, offset: 0, isFlipped: false);
        }

        public static BitmapDrawable Upload(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_upload2, size, color ?? Color.White);
        }

        public static BitmapDrawable UploadAs(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_clone, size, color ?? Color.White);
        }

        public static BitmapDrawable Remix(float size, Color? color = null)
        {
            // Only offsetY is given, so offsetX falls back to offset, which is 0 here: the icon
            // moves 4 px up and not sideways.
            return GetAwesomeIconNew(icon_remix, size, color ?? Color.White, scale: 1024, offsetY: 4);
        }

        public static BitmapDrawable AGuitar(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_aguitar, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable Bass(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_bass, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable Drumset(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_drums, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable EGuitar(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_eguitar, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable Flute(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_flute, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable Piano(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_piano, size, color ?? Color.White);
        }

        public static BitmapDrawable Sax(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_sax, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable Violin(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_violin, size, color ?? Color.White, scale: 1024, offsetY: 1);
        }

        public static BitmapDrawable Notifications(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_inbox2, size, color ?? Color.White);
        }

        public static BitmapDrawable Folder(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_folder, size, color ?? Color.White, scale: 1200);
        }

        /// <summary>
        /// Renders at NavigationMenuIconSize in white, and shares the cache entry with
        /// Dices(NavigationMenuIconSize) because the resulting key is identical.
        /// </summary>
        public static BitmapDrawable Dices()
        {
            return Dices(NavigationMenuIconSize, Color.White);
        }

        public static BitmapDrawable Dices(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_dices, size, color ?? Color.White, scale: 2800, offset: 1.0f);
        }

        public static BitmapDrawable Resize(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_resize, size, color ?? Color.White);
        }

        public static BitmapDrawable ChordGroup(float size, Color? color = null)
        {
            // Scale 112 maps 112 glyph units onto the whole side, so at size 28 one unit is 0.25
            // px.
            return GetAwesomeIconNew(icon_chord_progression, size, color ?? Color.White, scale: 112);
        }

        public static BitmapDrawable SingleChord(float size, Color? color = null)
        {
            return GetAwesomeIconNew(icon_chords_dictionary, size, color ?? Color.White, scale: 112);
        }


        /// <summary>
        /// Circle with border and possibility to put some text inside.
        /// </summary>
        public static BitmapDrawable GetCircleIcon(float sideSize, bool withBorder = false, bool withText = false, string text = null, float fontSize = 7.5f,
            Color? borderColor = null, Color? textColor = null, Color? color = null)
        {
            // Null colours fall back here, before any drawing, so the .Value reads below never
            // meet a null: fill white, border gray, text black.
            color = color ?? Color.White;
            borderColor = borderColor ?? Color.Gray;
            textColor = textColor ?? Color.Black;
            var size = new SizeF(sideSize, sideSize);
            var rec = new RectangleF(new PointF(0, 0), size);

            // The bitmap side is sideSize truncated to an int, while the circle radius uses the
            // float, so sideSize 24.6 gives a 24 px bitmap with a 12.3 px radius.
            using (var UnscaledBitmap = NewBitmap((int)sideSize))
            {
                using (var canvas = new Canvas(UnscaledBitmap))
                {
                    using (var paint = NewPaint())
                    {
                        paint.Color = color.Value;
                        // The fill pass comes first, and the border pass reuses the same paint
                        // switched to stroke, so the border is only an outline drawn over the
                        // fill.
                        canvas.DrawCircle(rec.MidX(), rec.MidY(), rec.Width / 2f, paint);
                        if (withBorder)
                        {
                            paint.SetStyle(Paint.Style.Stroke);
                            paint.StrokeWidth = 0.5f;
                            paint.Color = borderColor.Value;
                            canvas.DrawCircle(rec.MidX(), rec.MidY(), rec.Width / 2f, paint);
                        }
                        // Text is drawn only when withText is set and text is non-null. The style
                        // goes back to Fill because the border pass may have left the paint
                        // stroking.
                        if (withText && text != null)
                        {
                            paint.Color = textColor.Value;
                            paint.SetStyle(Paint.Style.Fill);
                            paint.TextSize = fontSize;
                            paint.SetTypeface(Typeface.Serif);
                            using (var bounds = new Rect())
                            {
                                // bounds receives the tight pixel box of the glyphs at fontSize in
                                // the serif typeface, and the next two lines use it to place them.
                                paint.GetTextBounds(text, 0, text.Length, bounds);
                                // The text is centred horizontally: for a side of 20 and text 8 px
                                // wide, x = (20 - 8) / 2 = 6.
                                var x = (rec.Width - bounds.Width()) / 2f;
                                // DrawText takes a baseline, so y is the text height plus half the
                                // spare height: for a side of 20 and text 6 px tall, y = 6 + 7 =
                                // 13.
                                var y = bounds.Height() + (rec.Height - bounds.Height()) / 2f;
                                canvas.DrawText(text, x, y, paint);
                            }
                        }
                        // A new drawable is built on every call, because circle icons do not go
                        // through _imageWeakTable.
                        return new BitmapDrawable(Android.App.Application.Context.Resources, UnscaledBitmap);
                    }
                }
            }
        }

        /// <summary>
        /// Lazy loading: load images by demand using Lambdas to get data getter.
        /// </summary>
        static BitmapDrawable GetAwesomeIconNew(Action<Canvas, Paint> render,
            float iconSize, Color color, float scale = 2500, float offset = 0f, bool isFlipped = true,
            float? offsetX = null, float? offsetY = null)
        {
            // Every argument that changes the pixels is in the key, so different sizes, colours or
            // transforms never share an entry. For Play(24) the key is the delegate's method name
            // followed by -24--1-2500-0-True--, since white's ARGB value is -1 and the null
            // offsets add empty strings.
            var key = render.Method.Name + "-" + iconSize + "-" + color.ToArgb() + "-" + scale +
                "-" + offset + "-" + isFlipped + "-" + offsetX + "-" + offsetY;
            // On a hit the drawable is returned only if it is non-null and its native handle is
            // nonzero. A zero handle, or an ObjectDisposedException while reading it, sends
            // control down to render it again.
            if (_imageWeakTable.TryGetValue(key, out var drawable))
            {
                try
                {
                    if (drawable != null && drawable.Handle != IntPtr.Zero) // Object was not GC'ed, return it
                    {
                        return drawable;
                    }
                }
                catch (ObjectDisposedException)
                {
                    Services.Logger.Error("Object was dispossed, trying to recreate: " + key);
                }
            }
            // All the optional transform values are passed through unchanged so the new bitmap
            // matches what the key describes.
            drawable = GetAwesomeIconRender(render, iconSize, color, scale, offset, isFlipped, offsetX, offsetY); // Render it
            // The new drawable replaces any stale entry. Callers get this shared instance, so
            // disposing a returned drawable also affects every other holder of the same key and
            // forces a new render on the next request.
            _imageWeakTable[key] = drawable;
            return drawable;
        }

        static BitmapDrawable GetAwesomeIconRender(Action<Canvas, Paint> render, float iconSize, Color color, float scale = 2500, float offset = 0f, bool isFlipped = true, float? offsetX = null, float? offsetY = null)
        {
            // The bitmap side is iconSize truncated to an int, while NewCanvas scales with the
            // float size.
            using (var unscaledBitmap = NewBitmap((int)iconSize))
            {
                // The canvas transform is set before the delegate runs, so the delegate can draw
                // in glyph units.
                using (var canvas = NewCanvas(unscaledBitmap, iconSize, scale, offset, isFlipped, offsetX, offsetY))
                {
                    using (var paint = NewPaint())
                    {
                        // The delegate receives this paint already set to the requested colour,
                        // fill style and anti-aliasing, and draws every shape with it.
                        paint.Color = color;
                        render(canvas, paint);
                        return new BitmapDrawable(Android.App.Application.Context.Resources, unscaledBitmap);
                    }
                }
            }
        }

        /// <summary>
        /// Bitmaps are always square and ARGB_8888, with an alpha channel, so pixels outside the
        /// drawn shapes stay transparent.
        /// </summary>
        static Bitmap NewBitmap(int size) =>
            Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb8888);

        static Canvas NewCanvas(Bitmap bmp, float size, float scale, float offset, bool isFlipped, float? offsetX, float? offsetY)
        {
             var canvas = new Canvas(bmp);
            // Translating by size and then scaling y by -1 makes y grow upward from the bottom
            // edge, so glyph y = 0 lands on the bottom row.
            if (isFlipped) // NOTE: This lib uses negative y coordinates, so flip it
             {
                 canvas.Translate(0, size);
                 canvas.Scale(1, -1);
             }
             // An offset set for one axis replaces the shared offset on that axis only. Because it
             // is applied before the scale, it is measured in pixels, not glyph units.
             canvas.Translate(offsetX ?? offset, offsetY ?? offset);
             // This maps the scale glyph units onto the pixel side: size 24 with scale 2500 gives
             // 0.0096 px per unit. With the flip, a glyph point (x, y) ends up at pixel (ox + x *
             // 0.0096, 24 - oy - y * 0.0096).
             canvas.Scale(size / scale, size / scale);
            return canvas;
         }

        static Paint NewPaint()
        {
            // Every paint starts as an anti-aliased fill. GetCircleIcon switches it to stroke for
            // the border and back to fill for the text.
            var paint = new Paint();
            paint.SetStyle(Paint.Style.Fill);
            paint.AntiAlias = true;
            return paint;
        }
    }
}
