// Stand-in for Xamarin.Android.Support v4/v7: AppCompatActivity, Toolbar, Fragment, ContextCompat, GestureDetectorCompat, LruCache.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity
    {
        public AppCompatActivity()
        {
        }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public Toolbar(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Title is only stored here and nothing is drawn, while the real Toolbar shows the text it
        /// is given.
        /// </summary>
        public string Title { get; set; }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Android.App.Fragment
    {
        public Fragment()
        {
        }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace Android.Support.V4.Graphics.Drawable
{
    public static class DrawableCompat
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
    }
}

namespace Android.Support.V4.View
{
    public class GestureDetectorCompat : Java.Lang.Object
    {
        readonly GestureDetector _detector;

        public GestureDetectorCompat(Context context, GestureDetector.IOnGestureListener listener)
        {
            _detector = new GestureDetector(context, listener);
        }

        public bool OnTouchEvent(MotionEvent e) => _detector.OnTouchEvent(e);
    }
}

namespace Android.Support.V4.Util
{
    public class LruCache : Android.Util.LruCache
    {
        public LruCache(int maxSize) : base(maxSize)
        {
        }

        protected LruCache(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
