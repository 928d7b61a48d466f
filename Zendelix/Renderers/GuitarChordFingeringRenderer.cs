/*
 * Paints a guitar chord diagram element by recording its drawing into an Android Picture and
 * replaying that Picture on each draw. OnDraw builds a key from the element's chord key and the
 * view's pixel size, then looks the Picture up in a shared memory cache. On a miss, it points the
 * drawing adapter at a recording canvas, has the element draw, and stores the result under that
 * key. Dispose detaches and releases the held Android views and drawing objects before the base
 * class is disposed.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Zendelix.EngineElements;
using Zendelix.Helpers;
using Zendelix.Renderers;
using Zendelix.Services;
using Zendelix.Views;

namespace Zendelix.Renderers
{
    public class GuitarChordFingeringRenderer : Renderer
    {
        /// <summary>
        /// Typed view of the base element; the cast throws if the base holds an element of another
        /// type.
        /// </summary>
        public new GuitarChordFingering Element
        {
            get { return (GuitarChordFingering)base.Element; }
            set { base.Element = value; }
        }

        private RelativeLayout container;


        public void UpdateLayout ()
        {
        }

        /// <summary>
        /// Constructor used to wrap an existing Java instance; it creates no paint or canvas, so
        /// those fields stay null on this path.
        /// </summary>
        public GuitarChordFingeringRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected TextView _titleLabel;


        /// <summary>
        /// Passes an empty frame, so the view's size comes from layout rather than from a given
        /// rectangle.
        /// </summary>
        public GuitarChordFingeringRenderer(object context, Element element, bool fullMode) : this(context, element, System.Drawing.RectangleF.Empty, fullMode)
        {

        }


        public GuitarChordFingeringRenderer(object context, Element element, System.Drawing.RectangleF frame, bool fullMode) : base(context, element, frame)
        {
            // Transparent, so anything the element does not paint shows what lies behind the view.
            SetBackgroundColor (Android.Graphics.Color.Transparent);
            _cachePaint = new Paint();
            _cacheCanvas = new Canvas();
        }

        private Android.Graphics.Paint _cachePaint;
        private Canvas _cacheCanvas;

        protected override void OnDraw(Canvas canvas)
        {
            // Skips drawing until layout has given the view a size; a zero width or height would
            // record an empty picture under a useless key.
            if (Width > 0 && Height > 0)
            {
                LruPicture picture = null;

                // Size is part of the key, so one chord at 320x280 and at 160x140 pixels gives two
                // entries, while views showing the same chord at the same size share one Picture.
                var cacheKey = $"{Element.GetChordKey()}_{Width.ToString ()}_{Height.ToString ()}";
                picture = CacheFactory.GetItemFromMemCache<LruPicture> (cacheKey);

                if (picture == null) {

                    // On a cache miss, a leftover bitmap is freed when hardware accelerated, since
                    // the Picture path takes its place.
                    if (IsHardwareAccelerated && _cachedBitmap != null) {
                        ImageHelper.DestroyBitmap(ref _cachedBitmap);
                    }

                    var pic = new Picture ();
                    // The adapter draws into the recording canvas only while it is set; it is
                    // cleared before recording ends so later adapter calls do not reach a finished
                    // recording.
                    using(var canv = pic.BeginRecording (Width, Height)){
                        _adapter.Context = canv;
                        _element.Draw ();
                        _adapter.Context = null;
                        pic.EndRecording ();
                    }
                    picture = new LruPicture (pic);
                    CacheFactory.AddItemToMemoryCache (cacheKey, picture, false);
                } 
                canvas.DrawPicture (picture.Picture);
            }
        }

        public static float TitleHeight { get { return ScreenHelper.DpToPx (40f); } }

        public float TitleFontSize { get { return ScreenHelper.SpToPx (20); } }
        public float SuperFontHeight { get { return 10; } }

        /// <summary>
        /// Children are removed before the label and container wrappers are disposed, and each
        /// field is set to null so a repeated Dispose skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_titleLabel != null) {
                    if (container != null)
                    {
                        container.RemoveAllViews();
                    }
                    _titleLabel.Typeface = null;
                    _titleLabel.Dispose ();
                    _titleLabel = null;
                }
                if (container != null)
                {
                    this.RemoveAllViews();
                    container.Dispose();
                    container = null;
                }

                if (_cacheCanvas != null)
                {
                    _cacheCanvas.Dispose();
                    _cacheCanvas = null;
                }
                if (_cachePaint != null)
                {
                    _cachePaint.Dispose();
                    _cachePaint = null;
                }
            }
            base.Dispose(disposing);
        }

        public bool Selected { get; set; }
    }
}
