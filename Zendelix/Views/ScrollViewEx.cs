/*
 * Extends Android's ScrollView to report measure passes, the first layout and scroll changes
 * through events, to detect when scrolling stops, and to feed its own touch stream to a child
 * renderer's gesture and scale detectors. SetChildScaleDetector borrows the detectors from the
 * child. OnTouch then runs every event through them and consumes events only while a pinch is in
 * progress, so ordinary scrolling still reaches ScrollView. Scroll-stop detection starts in
 * OnScrollChanged and finishes on a timer thread, which posts the result back to the UI thread.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Zendelix.Renderers;
using Zendelix.UI;
using System;
using System.Drawing;
using System.Timers;

namespace Zendelix.Views
{
    public class ScrollViewEx : ScrollView, View.IOnTouchListener
    {
        protected bool _isDisposed;
        bool _canTriggerOnLayout = true;

        public delegate void OnMeasureEventHandler(int widthMeasureSpec, int heightMeasureSpec);
        public delegate void OnLayoutEventHandler(bool changed, int left, int top, int right, int bottom);
        public delegate void OnScrollChangedHandler(int l, int t, int oldl, int oldt);
        public delegate void OnScrollStoppedHandler();

        private RectangleF _frame;
        /// <summary>
        /// Polling timer, non-null only while a stop check is running.
        /// </summary>
        Timer _stopTimer;
        private int _prevScrollTop;
        private PointF _scrollStart;

        GestureDetectorCompat _gestureDetector;
        ScaleGestureDetector _scaleDetector;
        RendererScaleGestureListener scaleGestureListener;

        public event OnLayoutEventHandler OnLayoutTriggered;
        public event OnMeasureEventHandler OnMeasureTriggered;
        public event OnScrollChangedHandler OnScrollChangedTriggered;
        public event OnScrollStoppedHandler OnScrollStoppedTriggered;
        public bool HasOnScrollStoppedListener { get; set; }
        public bool CanScroll { get; set; }
        public RectangleF Frame
        {
            get => _frame;
            set => _frame = value;
        }

        public ScaleGestureDetector ScaleDetector
        {
            get => _scaleDetector;
        }

        public RendererScaleGestureListener ScaleListener
        {
            get => scaleGestureListener;
        }

        public ScrollViewEx(Context context)
            : base(context, null)
        {
            Initialize();
        }

        public ScrollViewEx(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public ScrollViewEx(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor the Xamarin runtime uses when wrapping an existing Java object.
        /// </summary>
        public ScrollViewEx(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        private void Initialize()
        {
            CanScroll = true;
            ChildrenDrawnWithCacheEnabled = false;
            AlwaysDrawnWithCacheEnabled = false;
            this.SetOnTouchListener(this);
        }

        /// <summary>
        /// Only a child with a live Java handle is used. The scale detector and its listener are
        /// taken together because OnTouch writes to the listener whenever a detector is present.
        /// </summary>
        internal void SetChildScaleDetector(Renderer child)
        {
            if (child != null && child.Handle != IntPtr.Zero)
            {
                if (child.GestureDetector != null)
                    _gestureDetector = child.GestureDetector;

                if (child.ScaleDetector != null && child.ScaleListener != null)
                {
                    _scaleDetector = child.ScaleDetector;
                    scaleGestureListener = child.ScaleListener;
                }
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            if (OnMeasureTriggered != null)
                OnMeasureTriggered(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>
        /// The event fires once, on the first layout after a subscriber is attached; later layouts
        /// stay silent.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            if (_canTriggerOnLayout && OnLayoutTriggered != null)
            {
                OnLayoutTriggered(changed, left, top, right, bottom);
                _canTriggerOnLayout = false;
            }
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            if (OnScrollChangedTriggered != null)
                OnScrollChangedTriggered(l, t, oldl, oldt);

            // Starts one 100 ms poll per scroll burst; further scroll changes while it runs only
            // move ScrollY.
            if (HasOnScrollStoppedListener && _stopTimer == null)
            {
                _stopTimer = new Timer(100);
                _stopTimer.Elapsed += HandleElapsed;
                _prevScrollTop = ScrollY;
                _stopTimer.Start();
            }
        }

        /// <summary>
        /// Runs on a timer pool thread. Scrolling counts as stopped when ScrollY is unchanged
        /// between two ticks; otherwise the new position becomes the baseline for the next tick.
        /// Post hands the notification to the UI thread.
        /// </summary>
        void HandleElapsed(object sender, ElapsedEventArgs e)
        {
            var scrollY = ScrollY;
            if (_prevScrollTop - scrollY == 0)
            {
                _stopTimer.Stop();
                _stopTimer.Elapsed -= HandleElapsed;
                _stopTimer.Dispose();
                _stopTimer = null;
                _prevScrollTop = 0;
                Post(() =>
                {
                    OnScrollStopped();
                });
            }
            else
            {
                _prevScrollTop = scrollY;
            }
        }

        protected virtual void OnScrollStopped()
        {
            if (OnScrollStoppedTriggered != null)
                OnScrollStoppedTriggered();
        }

        /// <summary>
        /// Never intercepts, so touches go to child views first and reach this view's own handling
        /// only when the children leave them.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        private bool CallBaseOnInterceptTouchEvent(MotionEvent ev)
        {
            try
            {
                return base.OnInterceptTouchEvent(ev);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every event goes to the gesture detector. Returning true while a pinch is active keeps
        /// ScrollView from scrolling; returning false lets the normal touch handling scroll.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (_gestureDetector != null)
                _gestureDetector.OnTouchEvent(e);


            if (_scaleDetector != null)
            {
                scaleGestureListener.CurrentEvent = e;
                _scaleDetector.OnTouchEvent(e);

                if (_scaleDetector.IsInProgress)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Needs the listener supplied by SetChildScaleDetector.
        /// </summary>
        public void SetPinchRecognizerScale(float scale)
        {
            scaleGestureListener.ScaleFactor = scale;
        }

        /// <summary>
        /// On explicit disposal, the events and detector references are dropped; the touch listener
        /// is detached only while the Java peer still exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnLayoutTriggered = null;
                OnMeasureTriggered = null;
                OnScrollChangedTriggered = null;

                if (Handle != IntPtr.Zero)
                {
                    this.SetOnTouchListener(null);
                }

                scaleGestureListener = null;
                _gestureDetector = null;
                _scaleDetector = null;

                _isDisposed = true;
            }

            base.Dispose(disposing);
        }
    }
}
