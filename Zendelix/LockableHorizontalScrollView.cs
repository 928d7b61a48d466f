/*
 * HorizontalScrollView whose touch scrolling can be switched off at run time; when it is off, the
 * fading edges are hidden too. The flag starts false, so scrolling stays off until ScrollEnabled
 * is set true.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace Zendelix
{
    public class LockableHorizontalScrollView : HorizontalScrollView
    {
        // this is a horizontal scroll view that allows you to lock-unlock horizontal scrolling

        private bool _scrollEnabled;
        /// <summary>
        /// Setting the flag also toggles both fading edges, so a locked view shows no edge shadows.
        /// </summary>
        public bool ScrollEnabled
        {
            get { return _scrollEnabled; }
            set
            {
                _scrollEnabled = value;
                this.HorizontalFadingEdgeEnabled = value;
                this.VerticalFadingEdgeEnabled = value;
            }
        }

        /// <summary>
        /// Xamarin uses this constructor when it creates the managed peer for an existing Java
        /// object.
        /// </summary>
        protected LockableHorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public LockableHorizontalScrollView(Context context) : base(context)
        {
        }

        public LockableHorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LockableHorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public LockableHorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // When disabled, the short-circuit skips base.OnTouchEvent and returns false, so the
            // view neither scrolls nor consumes the touch.
            return (ScrollEnabled && base.OnTouchEvent(e));
        }
    }
}
