// Stand-in for Mono.Android's Android.Views: views that keep their children and state, touch events and gesture
// detectors, the window and its display. Measuring and layout only keep the sizes they are given.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum LayerType
    {
        None = 0,
        Hardware = 2,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
    }

    public interface IViewParent : IJavaObject
    {
        IViewParent Parent { get; }
        void RequestLayout();
    }

    // A touch as the host feeds it: Obtain(...) then view.DispatchTouchEvent(e).
    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float[] _x;
        readonly float[] _y;

        MotionEvent(MotionEventActions action, float[] x, float[] y, long downTime, long eventTime)
        {
            Action = action;
            _x = x;
            _y = y;
            DownTime = downTime;
            EventTime = eventTime;
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, new[] { x }, new[] { y }, downTime, eventTime);
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float[] x, float[] y)
        {
            return new MotionEvent(action, x, y, downTime, eventTime);
        }

        public MotionEventActions Action { get; private set; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public long DownTime { get; }
        public long EventTime { get; }
        public int PointerCount => _x.Length;
        public float GetX() => _x[0];
        public float GetY() => _y[0];
        public float GetX(int pointerIndex) => _x[pointerIndex];
        public float GetY(int pointerIndex) => _y[pointerIndex];
        /// <summary>
        /// Android's pointer ids can differ from pointer indices; this stub treats every id as
        /// equal to its index.
        /// </summary>
        public int GetPointerId(int pointerIndex) => pointerIndex;
        public int FindPointerIndex(int pointerId) => pointerId < _x.Length ? pointerId : -1;
        /// <summary>
        /// Android shifts every pointer; this stub shifts only the first.
        /// </summary>
        public void OffsetLocation(float dx, float dy) { _x[0] += dx; _y[0] += dy; }
        public void Recycle() { }
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        Context _context;
        Drawable _background;
        IOnTouchListener _touchListener;
        IOnClickListener _clickListener;
        ViewGroup.LayoutParams _layoutParameters;

        public View(Context context)
        {
            _context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public static class MeasureSpec
        {
            public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
        }

        public Context Context => _context ?? Android.App.Application.Context;
        public Android.Content.Res.Resources Resources => Context.Resources;
        public virtual int Id { get; set; } = NoId;
        public IViewParent Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool SoundEffectsEnabled { get; set; } = true;
        public bool HorizontalFadingEdgeEnabled { get; set; }
        public bool VerticalFadingEdgeEnabled { get; set; }
        public bool KeepScreenOn { get; set; }
        /// <summary>
        /// This is always false; on Android it depends on the window the view is attached to.
        /// </summary>
        public bool IsHardwareAccelerated => false;
        public bool WillNotDraw { get; private set; }
        public Java.Lang.Object Tag { get; set; }
        public float Alpha { get; set; } = 1f;
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float PivotX { get; set; }
        public float PivotY { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Rotation { get; set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        /// <summary>
        /// Android's IsShown also requires every ancestor to be visible and the view to be attached
        /// to a window; here only this view's own Visibility counts.
        /// </summary>
        public bool IsShown => Visibility == ViewStates.Visible;

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get { return _layoutParameters; }
            set { _layoutParameters = value; }
        }

        public Drawable Background
        {
            get { return _background; }
            set { _background = value; }
        }

        public void SetBackgroundColor(Color color) => _background = new ColorDrawable(color);
        public void SetBackgroundResource(int resid) => _background = Resources.GetDrawable(resid);
        public void SetBackgroundDrawable(Drawable background) => _background = background;
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetWillNotDraw(bool willNotDraw) => WillNotDraw = willNotDraw;
        public virtual void SetLayerType(LayerType layerType, Paint paint) { }
        public void SetOnTouchListener(IOnTouchListener listener) => _touchListener = listener;
        public void SetOnClickListener(IOnClickListener listener) { _clickListener = listener; Clickable = true; }
        /// <summary>
        /// Android schedules a redraw here; this stub does nothing, so a view is drawn only when
        /// Draw is called.
        /// </summary>
        public void Invalidate() { }
        public virtual void RequestLayout() => Parent?.RequestLayout();
        /// <summary>
        /// Android queues the action to run later on the UI thread; this stub runs it at once on
        /// the calling thread, before Post returns.
        /// </summary>
        public bool Post(Action action) { action(); return true; }
        public void ScrollTo(int x, int y) { var oldX = ScrollX; var oldY = ScrollY; ScrollX = x; ScrollY = y; OnScrollChanged(x, y, oldX, oldY); }
        public void GetDrawingRect(Rect outRect) => outRect.Set(ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);

        public virtual void BringToFront()
        {
            if (Parent is ViewGroup group)
            {
                group.RemoveView(this);
                group.AddView(this);
            }
        }

        public virtual bool PerformClick()
        {
            _clickListener?.OnClick(this);
            return _clickListener != null;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (_touchListener != null && Enabled && _touchListener.OnTouch(this, e))
            {
                return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // Android clicks only when the press began and ended inside the view; this stub clicks
            // on any Up that reaches a clickable, enabled view.
            if (Clickable && Enabled && e.Action == MotionEventActions.Up)
            {
                PerformClick();
                return true;
            }
            return Clickable;
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            int oldWidth = Width, oldHeight = Height;
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            if (changed && (oldWidth != Width || oldHeight != Height))
            {
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
            }
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void DispatchDraw(Canvas canvas) { }

        internal void Attach(IViewParent parent) => Parent = parent;

        public virtual void Draw(Canvas canvas)
        {
            _background?.SetBounds(0, 0, Width, Height);
            _background?.Draw(canvas);
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        public virtual View FindViewById(int id) => id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }

        public int ChildCount => _children.Count;
        public bool ChildrenDrawnWithCacheEnabled { get; set; }
        public bool AlwaysDrawnWithCacheEnabled { get; set; }

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child, -1); }
        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));
        public virtual void AddView(View child, int index, LayoutParams @params) { child.LayoutParameters = @params; AddView(child, index); }

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
            {
                throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            }
            // Android throws for an index past the end; this stub appends the child at the end
            // instead.
            _children.Insert(index < 0 || index > _children.Count ? _children.Count : index, child);
            child.Attach(this);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Attach(null);
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in _children.ToList())
            {
                RemoveView(child);
            }
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        // A touch goes to the topmost child under it that takes it, unless this group intercepts it.
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!OnInterceptTouchEvent(e))
            {
                for (int i = _children.Count - 1; i >= 0; i--)
                {
                    var child = _children[i];
                    // Android also takes child translation, scale and rotation into account in
                    // this hit test; this stub tests only the child's Left, Top, Right and Bottom.
                    float x = e.GetX() + ScrollX, y = e.GetY() + ScrollY;
                    if (child.Visibility == ViewStates.Visible && x >= child.Left && x < child.Right && y >= child.Top && y < child.Bottom)
                    {
                        e.OffsetLocation(-child.Left, -child.Top);
                        bool handled = child.DispatchTouchEvent(e);
                        e.OffsetLocation(child.Left, child.Top);
                        if (handled)
                        {
                            return true;
                        }
                    }
                }
            }
            return base.DispatchTouchEvent(e);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in _children.Where(c => c.Visibility == ViewStates.Visible).ToList())
            {
                canvas.Save();
                canvas.Translate(child.Left - ScrollX, child.Top - ScrollY);
                child.Draw(canvas);
                canvas.Restore();
            }
        }

        public override View FindViewById(int id)
        {
            if (id == Id)
            {
                return this;
            }
            return _children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        /// <summary>
        /// Android's ViewGroup.onLayout is abstract. This stub places every child at its parent's
        /// origin. A negative width (MatchParent, or WrapContent with no measured size) fills the
        /// parent; for example, WrapContent with MeasuredWidth 0 in a parent laid out from 0 to 720
        /// gives a width of 720.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            foreach (var child in _children)
            {
                var lp = child.LayoutParameters;
                int width = lp == null || lp.Width < 0 ? (lp?.Width == LayoutParams.WrapContent && child.MeasuredWidth > 0 ? child.MeasuredWidth : r - l) : lp.Width;
                int height = lp == null || lp.Height < 0 ? (lp?.Height == LayoutParams.WrapContent && child.MeasuredHeight > 0 ? child.MeasuredHeight : b - t) : lp.Height;
                child.Layout(0, 0, width, height);
            }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;

        public LayoutInflater(Context context)
        {
            _context = context;
        }

        public Context Context => _context;
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        // Reads res/layout/<name>.xml and builds its views, giving each its android:id so FindViewById finds it.
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = Android.Content.Res.Resources.NameOf(resource);
            if (name == null)
            {
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x"));
            }
            return Android.Widget.LayoutReader.Inflate(_context, name.Item2, name.Item3, root, attachToRoot);
        }
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        bool IsVisible { get; }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        ShowWhenLocked = 524288,
        TurnScreenOn = 2097152,
        DismissKeyguard = 4194304,
    }

    public class Window : Java.Lang.Object
    {
        readonly Context _context;
        FrameLayoutRoot _decorView;

        public Window(Context context)
        {
            _context = context;
        }

        // The window's root, holding the content frame (Android.Resource.Id.Content).
        public WindowManagerFlags Flags { get; private set; }
        public ViewGroup DecorView => _decorView ?? (_decorView = new FrameLayoutRoot(_context));
        public Context Context => _context;

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void SetBackgroundDrawable(Drawable drawable) => DecorView.Background = drawable;

        sealed class FrameLayoutRoot : ViewGroup
        {
            public FrameLayoutRoot(Context context) : base(context)
            {
                AddView(new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content });
                Layout(0, 0, context.Resources.DisplayMetrics.WidthPixels, context.Resources.DisplayMetrics.HeightPixels);
            }

            public override void RequestLayout()
            {
                // Android schedules a later layout pass; here the children are laid out again at
                // once.
                OnLayout(true, Left, Top, Right, Bottom);
            }
        }
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    public class Display : Java.Lang.Object
    {
        public SurfaceOrientation Rotation { get; set; }
        public int Width => Android.App.Application.Context.Resources.DisplayMetrics.WidthPixels;
        public int Height => Android.App.Application.Context.Resources.DisplayMetrics.HeightPixels;

        public void GetSize(Point outSize)
        {
            outSize.X = Width;
            outSize.Y = Height;
        }
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    public class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class ViewConfiguration : Java.Lang.Object
    {
        public static ViewConfiguration Get(Context context) => new ViewConfiguration();
        public static int DoubleTapTimeout => 300;
        /// <summary>
        /// This is a fixed 16 pixels; Android scales the touch slop with screen density.
        /// </summary>
        public int ScaledTouchSlop => 16;
    }

    // Taps from Down/Up pairs: OnDown, OnSingleTapUp and OnSingleTapConfirmed (or OnDoubleTap for a second quick tap), OnScroll on moves.
    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener _listener;
        IOnDoubleTapListener _doubleTapListener;
        MotionEvent _down;
        MotionEvent _last;
        long _lastUpTime = -1000;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            _listener = listener;
            _doubleTapListener = listener as IOnDoubleTapListener;
        }

        public GestureDetector(IOnGestureListener listener) : this(null, listener)
        {
        }

        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            bool OnSingleTapUp(MotionEvent e);
        }

        public interface IOnDoubleTapListener : IJavaObject
        {
            bool OnDoubleTap(MotionEvent e);
            bool OnSingleTapConfirmed(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public SimpleOnGestureListener()
            {
            }

            protected SimpleOnGestureListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual bool OnDown(MotionEvent e) => false;
            public virtual void OnLongPress(MotionEvent e) { }
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
            public virtual bool OnSingleTapConfirmed(MotionEvent e) => false;
        }

        /// <summary>
        /// Android waits for the double-tap timeout to pass before confirming a single tap, and it
        /// reports long presses; this stub confirms on the Up itself and never calls OnLongPress.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    _down = _last = e;
                    return _listener.OnDown(e);
                case MotionEventActions.Move:
                    var handled = _down != null && _listener.OnScroll(_down, e, _last.GetX() - e.GetX(), _last.GetY() - e.GetY());
                    _last = e;
                    return handled;
                case MotionEventActions.Up:
                    if (_down == null)
                    {
                        return false;
                    }
                    bool result;
                    if (e.EventTime - _lastUpTime < ViewConfiguration.DoubleTapTimeout && _doubleTapListener != null)
                    {
                        result = _doubleTapListener.OnDoubleTap(e);
                    }
                    else
                    {
                        result = _listener.OnSingleTapUp(e);
                        result |= _doubleTapListener != null && _doubleTapListener.OnSingleTapConfirmed(e);
                    }
                    _lastUpTime = e.EventTime;
                    _down = null;
                    return result;
                default:
                    return false;
            }
        }
    }

    // Two-pointer pinches: OnScaleBegin, OnScale with the distance ratio, OnScaleEnd.
    public class ScaleGestureDetector : Java.Lang.Object
    {
        readonly IOnScaleGestureListener _listener;
        float _previousSpan;

        public ScaleGestureDetector(Context context, IOnScaleGestureListener listener)
        {
            _listener = listener;
        }

        public interface IOnScaleGestureListener : IJavaObject
        {
            bool OnScale(ScaleGestureDetector detector);
            bool OnScaleBegin(ScaleGestureDetector detector);
            void OnScaleEnd(ScaleGestureDetector detector);
        }

        public class SimpleOnScaleGestureListener : Java.Lang.Object, IOnScaleGestureListener
        {
            public SimpleOnScaleGestureListener()
            {
            }

            protected SimpleOnScaleGestureListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual bool OnScale(ScaleGestureDetector detector) => false;
            public virtual bool OnScaleBegin(ScaleGestureDetector detector) => true;
            public virtual void OnScaleEnd(ScaleGestureDetector detector) { }
        }

        public bool IsInProgress { get; private set; }
        public float ScaleFactor { get; private set; } = 1f;

        public bool OnTouchEvent(MotionEvent e)
        {
            if (e.PointerCount < 2 || e.ActionMasked == MotionEventActions.Up || e.ActionMasked == MotionEventActions.Cancel)
            {
                if (IsInProgress)
                {
                    IsInProgress = false;
                    _listener.OnScaleEnd(this);
                }
                return true;
            }
            var span = (float)Math.Sqrt(Math.Pow(e.GetX(0) - e.GetX(1), 2) + Math.Pow(e.GetY(0) - e.GetY(1), 2));
            if (!IsInProgress)
            {
                _previousSpan = span;
                IsInProgress = _listener.OnScaleBegin(this);
                return true;
            }
            ScaleFactor = _previousSpan > 0 ? span / _previousSpan : 1f;
            if (_listener.OnScale(this))
            {
                _previousSpan = span;
            }
            return true;
        }
    }
}
