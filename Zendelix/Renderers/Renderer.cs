/*
 * Hosts one engine Element inside an Android view. Setting Element creates an AndroidDrawAdapter
 * for it, and ApplyRendererChanges builds gesture detectors from the element's listener flags.
 * OnTouchEvent feeds those detectors first, then runs its own long-press and pan state machine to
 * turn raw events into element callbacks. OnDraw either draws the element straight onto the canvas
 * or, with the drawing cache on, replays a bitmap that is rebuilt only after Redraw marks it
 * dirty. OnLayout places child renderers at their frames. RendererScaleGestureListener builds up a
 * pinch scale and reports it through began, changed and ended events.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;

using Zendelix.EngineElements;
using Zendelix.Enums;
using Zendelix.Helpers;
using Zendelix.Views;
using Zendelix.Engine.AndroidEx;
using NineOldAndroids.View.Animation;
using Bitmap = Android.Graphics.Bitmap;
using Color = Android.Graphics.Color;
using PointF = System.Drawing.PointF;
using SizeF = System.Drawing.SizeF;

namespace Zendelix.Renderers
{
	public class Renderer: BaseAndroidView, IRenderer
	{
#region Gesture

		/// <summary>
		/// Forwards GestureDetector callbacks to optional actions. With singleAndDouble set, a tap
		/// is reported from OnSingleTapConfirmed, which fires only once a double tap is ruled out,
		/// so a double tap does not also produce a tap. Without it, taps are reported immediately
		/// from OnSingleTapUp.
		/// </summary>
		class RendererGestureListener: GestureDetector.SimpleOnGestureListener {

			public Action<MotionEvent> TapAction { get; set; }
			public Action<MotionEvent> DoubleTapAction { get; set; }
			public Action<MotionEvent> LongPressAction { get; set; }

			private bool _singleAndDouble;

			public RendererGestureListener (bool singleAndDouble) {
				_singleAndDouble = singleAndDouble;
			}

			/// <summary>
			/// Returning true claims the gesture; GestureDetector only goes on to report taps and
			/// long presses for a gesture whose down was accepted.
			/// </summary>
			public override bool OnDown(MotionEvent e)
			{
				return true;
			}
			
			public override bool OnSingleTapUp(MotionEvent e)
			{
				if (!_singleAndDouble && TapAction != null)
					TapAction (e);
				return true;
			}
			
			public override bool OnSingleTapConfirmed(MotionEvent e)
			{
				if (_singleAndDouble && TapAction != null)
					TapAction (e);
				return true;
			}
			
			public override bool OnDoubleTap(MotionEvent e)
			{
				if (DoubleTapAction != null)
					DoubleTapAction (e);
				return true;
			}

			public override void OnLongPress(MotionEvent e)
			{
				if (LongPressAction != null)
					LongPressAction (e);
			}
		}

		/// <summary>
		/// The finger must move more than this distance in pixels from the touch-down point before
		/// a pan begins. For example, a 1.5 px move stays an ordinary touch, while a 3 px move
		/// starts a pan.
		/// </summary>
		private const float moveDelta = 2f;
#endregion

#region val

		/// <summary>
		/// A new adapter is created each time Element is set. Its Context holds a canvas only while
		/// OnDraw runs.
		/// </summary>
		protected internal AndroidDrawAdapter _adapter;
		protected Zendelix.EngineElements.Element _element;
		protected RectangleF _frame;
		protected bool _useDrawingCache, _usePartialDrawing, _useTrueColors;
		
		/// <summary>
		/// This starts true so that the first cached draw builds the bitmap.
		/// </summary>
		protected bool _isDirty = true;
		protected bool _isDisposed = false;
		private bool _longPressActive;

		/// <summary>
		/// _needsSecondPass asks for one more invalidate after a software-rendered cache rebuild.
		/// _needsDoubleCacheRebuild keeps _isDirty set after a rebuild, so the next draw rebuilds
		/// again.
		/// </summary>
		protected bool _needsSecondPass;
		protected bool _needsDoubleCacheRebuild;

		protected Bitmap _cachedBitmap;

		private GestureDetectorCompat _gestureDetector;
		private ScaleGestureDetector _scaleDetector;
		private RendererGestureListener gestureListener;
		private RendererScaleGestureListener scaleGestureListener;
		private PointF _touchBeginLocation;
		private bool _isPanning;

#endregion

#region IRenderer Implementation

		public System.Drawing.RectangleF Frame
		{
			get { return _frame; }
			// The int casts truncate the edges, so a frame starting at x 10.7 is laid out at 10.
			// Layout happens at once rather than on the next layout pass.
			set {
				_frame = value;
				Layout((int)_frame.MinX(), (int)_frame.MinY(), (int)_frame.MaxX(), (int)_frame.MaxY());
			}
		}

		public bool Hidden
		{
			get { return Visibility == ViewStates.Gone; }
			// Hiding uses Gone, so a hidden renderer takes no layout space, and a view that is
			// only Invisible reports Hidden as false.
			set { Visibility = value ? ViewStates.Gone : ViewStates.Visible; }
		}

		public Zendelix.EngineElements.Element Element
		{
			// The order matters. The adapter must exist and be handed to the element before
			// ApplyRendererChanges reads the element's colour and listener flags.
			set
			{
				_adapter = new AndroidDrawAdapter(this);
				_element = value;
				_element.adapter = _adapter;
				ApplyRendererChanges ();
			}
			get => _element;
		}

		public object ViewTag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		private object _tag = 0;

		public Zendelix.EngineElements.Element[] Children
		{
			// Only children that are Renderers contribute their elements; plain Android child
			// views are skipped. A new array is built on each call.
			get
			{
				var result = new List<Zendelix.EngineElements.Element> ();
				for (int i = 0; i < this.ChildCount; i++) {
					var child = this.GetChildAt (i);
					if (child is Zendelix.Renderers.Renderer) {
						result.Add ((child as Zendelix.Renderers.Renderer).Element);
					}
				}
				return result.ToArray ();
			}
		}

		public EngineElements.Element ParentView
		{
			get {
				if (Parent is Renderer)
					return (Parent as Renderer).Element;
				else
					return null;
			}
		}

		public float AlphaChannel
		{
			set { Alpha = value; }
			get { return Alpha; }
		}

		public bool UserInteractionEnabled
		{
			set { this.SetChildrenEnabled (value); }
			get { return Enabled; }	
		}

		public bool BeginAnimationFromCurrentState
		{
			set { }
		}
		
		public double AnimationDuration
		{
			set { }
		}

		public bool UseDrawingCache
		{
			get { return _useDrawingCache; }
			set {
				// Turning the cache on removes any separate view layer, so drawing goes through
				// OnDraw's own bitmap. Turning it off leaves the layer type as it was.
				if (value)
					SetLayerType (LayerType.None, null);
				_useDrawingCache = value;
			}
		}

		public bool UsePartialDrawing
		{
			get { return _usePartialDrawing; }
			set { _usePartialDrawing = value;}
		}

		public bool UseTrueColors
		{
			get { return _useTrueColors; }
			set { _useTrueColors = value;}
		}

		public bool IsLongPressActive
		{
			get { return _longPressActive; }
		}

		public GestureDetectorCompat GestureDetector
		{
			get { return _gestureDetector; }
		}

		public ScaleGestureDetector ScaleDetector
		{
			get { return _scaleDetector; }
		}

		public RendererScaleGestureListener ScaleListener
		{
			get { return scaleGestureListener; }
		}

#endregion

		public Renderer (object context, Zendelix.EngineElements.Element element): this(context, element, RectangleF.Empty)
		{
		}

		/// <summary>
		/// The context must be an Android Context; any other object makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public Renderer (object context, Zendelix.EngineElements.Element element, RectangleF frame): base((Context) context)
		{
			_frame = frame; Element = element;
		}

		/// <summary>
		/// These constructors attach no element, so Element must be set before the view is
		/// measured, laid out, drawn or touched.
		/// </summary>
		public Renderer (Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public Renderer (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected void ApplyRendererChanges()
		{
			SetBackgroundColor(_element.BackgroundColor.ToAndroidColor());

			SetEffects();
			SetShadow();

			// One detector serves tap, double tap and long press, and it exists only if one of
			// them is wanted. The action assignments below rely on it having been created here.
			// Pan has no detector and is tracked in OnTouchEvent.
			if (_element.TapListener || _element.DoubleTapListener || _element.LongPressListener)
			{
				// singleAndDouble is true only when both tap and double tap are wanted. For
				// example, a tap-only element gets its tap at finger-up without waiting out the
				// double-tap delay.
				_gestureDetector = new GestureDetectorCompat(Context, gestureListener = new Renderer.RendererGestureListener (_element.TapListener && _element.DoubleTapListener));	
			}

			if (_element.TapListener)
			{
				gestureListener.TapAction = e => {
					// The element may veto the tap. Coordinates are relative to this view.
					if (_element.TapShouldBegin())
					{
						var pointF = new PointF(e.GetX(), e.GetY());
						_element.OnTapped(pointF, GestureRecognizerState.Ended);
					}
				};
			}

			if (_element.DoubleTapListener)
			{
				gestureListener.DoubleTapAction = e => {
					if (_element.DoubleTapShouldBegin())
					{
						var pointF = new PointF(e.GetX(), e.GetY());
						_element.OnDoubleTapped(pointF, GestureRecognizerState.Ended);
					}
				};
			}
			
			if (_element.PinchListener)
			{
				_scaleDetector = new ScaleGestureDetector(Context, scaleGestureListener = new RendererScaleGestureListener ());
				
				scaleGestureListener.PinchActionBegan += (scaleFactor, spanX, spanY) => {
					_element.OnPinched(GestureRecognizerState.Began, scaleFactor, spanX, spanY);
				};
				
				scaleGestureListener.PinchActionChanged += (scaleFactor, spanX, spanY) => {
					_element.OnPinched(GestureRecognizerState.Changed, scaleFactor, spanX, spanY);
				};
				
				scaleGestureListener.PinchActionEnded += (scaleFactor, spanX, spanY) => {
					_element.OnPinched(GestureRecognizerState.Ended, scaleFactor, spanX, spanY);
				};
			}
			
			if (_element.LongPressListener)
			{
				gestureListener.LongPressAction = e => {
					// While this flag is set, the scale detector gets no events, and later moves,
					// ups and cancels are reported as long-press changes instead of touches or
					// pans.
					_longPressActive = true;
					var pointF = new PointF(e.GetX(), e.GetY());
					_element.OnLongPressed(pointF, GestureRecognizerState.Began);
				};
			}

		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			// After disposal, events are consumed and ignored, because the element and detectors
			// are gone.
			if (_isDisposed)
			{
				return true;
			}

			try {
				// CurrentEvent is set before the detector runs, so OnScaleBegin can read both
				// pointer positions from this event.
				if (_scaleDetector != null && !_longPressActive) {
					scaleGestureListener.CurrentEvent = e;
					_scaleDetector.OnTouchEvent (e);
				}

				if (_gestureDetector != null) {
					_gestureDetector.OnTouchEvent (e);
				}

				// While a pinch is in progress the element gets no touch or pan callbacks.
				if (_scaleDetector != null && _scaleDetector.IsInProgress)
					return true;

				var point = new PointF (e.GetX (), e.GetY ());
				switch (e.Action) {
					case MotionEventActions.Down:
						// Returning true on down is what makes Android deliver the rest of the
						// gesture to this view. An element with no listeners returns false, so the
						// touch goes to other views.
						if (_element.TapListener || _element.DoubleTapListener || _element.LongPressListener || _element.PinchListener || _element.PanListener) {
							_isPanning = false;
							_touchBeginLocation = point;
							_element.OnTouchesBegan (point);
							return true;
						}
						return false;
					case MotionEventActions.Move:
						if (_longPressActive) {
							_element.OnLongPressed (point, GestureRecognizerState.Changed);
						} else if (_element.PanListener) {
							if (_isPanning) {
								_element.OnPaned (point, GestureRecognizerState.Changed);
								return true;
							} else if (MathHelper.DistanceBetweenPoints (_touchBeginLocation, point) > moveDelta) {
								_isPanning = true;
								_element.OnPaned (point, GestureRecognizerState.Began);
							}
						} else {
							_element.OnTouchesMoved (point);
						}
						return true;
					case MotionEventActions.Up:
						if (_longPressActive) {
							_element.OnLongPressed (point, GestureRecognizerState.Ended);
							_longPressActive = false;
						} else if (_element.PanListener && _isPanning) {
							_element.OnPaned (point, GestureRecognizerState.Ended);
						} else {
							_element.OnTouchesEnded (point);
						}
						// The pan state is reset after every up so the next gesture starts fresh.
						_touchBeginLocation = PointF.Empty;
						_isPanning = false;

						return true;
					case MotionEventActions.Cancel:
					// Cancel and Outside are both mapped to a common gesture state by
					// GestureHelper before being passed on.
					case MotionEventActions.Outside:
						if (_longPressActive) {
							_element.OnLongPressed (point, GestureHelper.GestureStateToCommonState (e.Action));
							_longPressActive = false;
						} else if (_element.PanListener) {
							_element.OnPaned (point, GestureHelper.GestureStateToCommonState (e.Action));
						} else {
							_element.OnTouchesCanceled (point);
						}
						return true;
					default:
						// Other actions, such as extra fingers going down or up, fall through to
						// the base view.
						return base.OnTouchEvent (e);
				}

			} finally
			{
				// indicate that interaction with the element has ended
				if (e.Action == MotionEventActions.Up ||
				    e.Action == MotionEventActions.Cancel ||
				    e.Action == MotionEventActions.Outside) {
					if (_element != null) {
						_element.InteractionEnded();
					}
				}
				// e.Action is read above before this Dispose; that order must be kept. Nothing may
				// keep e for later use after this call.
				e.Dispose ();
			}
		}

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);
			// The parent's measure specs are overridden: the size always comes from _frame,
			// truncated to ints, and an empty frame measures 0 x 0.
			SetMeasuredDimension((int)_frame.Width, (int)_frame.Height);
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) 
		{
			// LayoutChildren runs before the loop, so any frames it changes are the ones used to
			// place the children. Children that are not Renderers are not positioned here.
			_element.LayoutChildren();
			
			for (int i = 0; i < ChildCount; i++)
			{
				var view = GetChildAt(i) as Renderer;
				if (view != null)
				{
					var frame = view.Frame;
					view.Layout((int)frame.MinX(), (int)frame.MinY(), (int)frame.MaxX(), (int)frame.MaxY());
				}
			}
		}

		protected override void OnDraw (Canvas canvas)
		{
			if (_useDrawingCache)
			{
				// The bitmap is rebuilt only when it is dirty and the view has a non-zero size;
				// otherwise the existing bitmap is replayed.
				if (_isDirty && Width > 0 && Height > 0)
				{
					if (_cachedBitmap != null)
					    ImageHelper.DestroyBitmap(ref _cachedBitmap);

					Canvas bitmapCanvas;
					// Rgb565 uses 2 bytes per pixel with no alpha channel, against 4 bytes for
					// Argb8888. For example, a 1000 x 1000 cache takes about 2 MB instead of 4 MB.
					using (bitmapCanvas = ImageHelper.CreateCanvasWithEmptyBitmap(out _cachedBitmap, Width, Height, Context,
																				  _useTrueColors ? Bitmap.Config.Argb8888 : Bitmap.Config.Rgb565))
					{
						// The bitmap is filled white first, so areas the element leaves undrawn
						// show white in the cache.
						bitmapCanvas.DrawColor(Color.White);
						_adapter.Context = bitmapCanvas;
						_element.Draw();
						// This is normally false after a rebuild. If a double rebuild was
						// requested it stays true, and the next OnDraw rebuilds once more.
						_isDirty = _needsDoubleCacheRebuild;

						if (_needsSecondPass && !IsHardwareAccelerated)
						{
							// Under software rendering this schedules one more OnDraw, which
							// normally just replays the fresh bitmap.
							this.Invalidate();
						}
						_needsSecondPass = false;
						_needsDoubleCacheRebuild = false;
					}
				}

				// A view collapsed to zero width or height frees its cache bitmap.
				if (Width == 0 || Height == 0)
				{
					if (_cachedBitmap != null)
					    ImageHelper.DestroyBitmap(ref _cachedBitmap);
				}

				if (_cachedBitmap != null)
				{
					using (Paint drawPaint = new Paint())
					{
						// The cache is drawn in horizontal strips as tall as the parent scroll
						// view and as wide as it. For example, with a bitmap height of 2500 and a
						// scroll height of 1000, the strips cover rows 0–1000, 1000–2000 and
						// 2000–2500.
						if (_usePartialDrawing)
						{
							// Testing for partial drawing on scrollable views
							var scrollView = Parent as ScrollView;
							if (scrollView != null)
							{
								var scrollSize = GetParentScrollSize(scrollView);
								if (scrollSize.Width != 0 && scrollSize.Height != 0)
								{
									for (int i = 0; i < _cachedBitmap.Height; i += (int) scrollSize.Height)
									{
										using (var rect = new Rect())
										{
											if (i + scrollSize.Height > _cachedBitmap.Height)
												rect.Set(0, i, (int)scrollSize.Width, _cachedBitmap.Height);
											else
												rect.Set(0, i, (int)scrollSize.Width, i + (int)scrollSize.Height);

											// Each strip bitmap is disposed as soon as it has been
											// drawn.
											using (var belowBitmap = Bitmap.CreateBitmap(_cachedBitmap, rect.Left, rect.Top, rect.Width(),
											                                             rect.Height()))
											{
												canvas.DrawBitmap(belowBitmap, rect.Left, rect.Top, drawPaint);
											}
										}
									}
								}
							}
						}
						else
						{
							canvas.DrawBitmap(_cachedBitmap, 0, 0, drawPaint);
						}
					}
				}
			}
			else
			{
				// Without the cache, the element draws onto the live canvas on every pass.
				_adapter.Context = canvas;
				_element.Draw();
			}

			// The adapter's canvas is cleared after every draw, so element drawing is only
			// possible inside OnDraw.
			_adapter.Context = null;
		}
		
		public SizeF GetParentScrollSize(ScrollView scroll)
		{
			var scrollViewEx = scroll as ScrollViewEx;
			// A ScrollViewEx with a non-empty Frame supplies its frame size; otherwise the scroll
			// view's current pixel width and height are used.
			if (scrollViewEx != null && (scrollViewEx.Frame != RectangleF.Empty))
			{
				return scrollViewEx.Frame.Size;
			}
			return new SizeF(scroll.Width, scroll.Height);
		}

		public void PassFrame(RectangleF frame)
		{
			// Unlike the Frame setter, this stores the frame without laying the view out.
			_frame = frame;
		}

		public void ChangeAnchorPointToZero()
		{
			// Honeycomb and later set the view's pivot directly; older versions go through the
			// NineOldAndroids AnimatorProxy. A zero pivot puts the pivot at the view's top-left
			// corner.
			if (Compatibility.IsHoneycombAndGreater) {
				PivotX = 0f;
				PivotY = 0f;
			} else {
				AnimatorProxy.Wrap(this).setPivotX(0);
				AnimatorProxy.Wrap(this).setPivotY(0);
			}
		}

		public void ChangeAnchorPoint(float? anchorX = null, float? anchorY = null, float? centerX = null, float? centerY = null)
		{
			if (Compatibility.IsHoneycombAndGreater) {
				// A null anchor leaves that axis's pivot unchanged.
				PivotX = anchorX ?? PivotX;
				PivotY = anchorY ?? PivotY;
			} else {
				AnimatorProxy.Wrap(this).setPivotX(anchorX ?? AnimatorProxy.Wrap(this).getPivotX());
				AnimatorProxy.Wrap(this).setPivotY(anchorY ?? AnimatorProxy.Wrap(this).getPivotY());
			}
		}

		public void Scale(float xs, float ys)
		{
			if (Compatibility.IsHoneycombAndGreater)
			{
				ScaleX = xs;
				ScaleY = ys;
			} else {
				AnimatorProxy.Wrap(this).setScaleX(xs);
				AnimatorProxy.Wrap(this).setScaleY(ys);
			}
		}

		public void SetPinchRecognizerScale(float scale)
		{
			// OnScale multiplies onto this value, so setting it rebases later pinch factors. It
			// needs a pinch listener, because scaleGestureListener exists only then.
			scaleGestureListener.ScaleFactor = scale;
		}

		/// <summary>
		/// This only marks the view dirty and schedules OnDraw; the cache is rebuilt on that draw,
		/// not here.
		/// </summary>
		public void Redraw(bool secondPass = true, bool doubleCacheRebuild = false)
		{
			_isDirty = true;
			_needsSecondPass = secondPass;
			_needsDoubleCacheRebuild = doubleCacheRebuild;
			Invalidate ();
		}

		public void RefreshLayout()
		{
			RequestLayout ();
		}
		
		public virtual void SetShadow()
		{
		}
		
		public virtual void SetEffects()
		{
		}

		public void StartAnimations(string anim)
		{
		}
		
		public void EndAnimations()
		{
		}
		
		public PointF PointFromView(PointF point, Zendelix.EngineElements.Element fromElem)
		{
			// Converts by subtracting this view's left and top edges in its parent. For example,
			// with Left 50 and Top 20, the point (60, 30) becomes (10, 10). PointToView adds them
			// back.
			return new PointF (point.X - Left, point.Y - Top);
		}
		
		public PointF PointToView(PointF point, Zendelix.EngineElements.Element toElem)
		{
			return new PointF (Left + point.X, Top + point.Y);
		}

		public bool IsPointInside(PointF point)
		{
			// The point is compared against Frame, so it must be in the parent's coordinates.
			return Frame.Contains (point);
		}

		public void MoveToFront()
		{
			BringToFront ();
		}

		public void RemoveFromScreen()
		{
			(Parent as ViewGroup)?.RemoveView(this);
		}

		public void DestroyCustomDrawingCache ()
		{
			// Destroy our custom drawing cache
			if (_cachedBitmap != null)
				ImageHelper.DestroyBitmap(ref _cachedBitmap);

			// Force Redraw the next time
			_isDirty = true;
		}

		/// <summary>
		/// _isDisposed is set first so touch events arriving later are ignored. Child views that
		/// are not Renderers are disposed. Renderer children are only removed from this view here.
		/// After that the cache bitmap, the element link, the detectors, the adapter and the
		/// listeners are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_isDisposed = true;

				for (int i = 0; i < ChildCount; i++)
				{
					var childView = GetChildAt(i);
					if (!(childView is Renderer))
						childView.Dispose();
				}
				RemoveAllViews();

				DestroyCustomDrawingCache();

				_element = null;

				if (_gestureDetector != null)
				{
					_gestureDetector.Dispose();
					_gestureDetector = null;
				}

				if (_adapter != null)
				{
					_adapter.Dispose();
					_adapter = null;
				}

				if (gestureListener != null)
				{
					gestureListener.Dispose();
					gestureListener = null;
				}

				if (scaleGestureListener != null)
				{
					scaleGestureListener.Dispose();
					scaleGestureListener = null;
				}
				
				if (_scaleDetector != null)
				{
					_scaleDetector.Dispose();
					_scaleDetector = null;
				}
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Builds up a pinch scale factor across events and reports it. The factor starts at 1 and each
	/// OnScale multiplies in the detector's factor, so 1.1 followed by 1.2 gives 1.32. The product
	/// carries over into later pinches until ScaleFactor is set. Began reports the two-finger span
	/// from CurrentEvent; Changed and Ended report spans of 0.
	/// </summary>
	public class RendererScaleGestureListener: ScaleGestureDetector.SimpleOnScaleGestureListener {

		public delegate void PinchGestureEventHandler(float scaleFactor, float spanX, float spanY);
		
		public event PinchGestureEventHandler PinchActionBegan;
		
		public event PinchGestureEventHandler PinchActionChanged;
		
		public event PinchGestureEventHandler PinchActionEnded;

		private float _scaleFactor = 1f;

		public float ScaleFactor
		{
			get { return _scaleFactor; }
			set { _scaleFactor = value;}
		}

		public MotionEvent CurrentEvent { get; set; }

		public override bool OnScaleBegin(ScaleGestureDetector detector)
		{
			var span = GetPointerDistances();

			if (PinchActionBegan != null)
				PinchActionBegan (_scaleFactor, span.Item1, span.Item2);

			return true;
		}

		public override bool OnScale(ScaleGestureDetector detector)
		{
			_scaleFactor *= detector.ScaleFactor;

			if (PinchActionChanged != null)
				PinchActionChanged (_scaleFactor, 0, 0);
			
			return true;
		}

		public override void OnScaleEnd(ScaleGestureDetector detector)
		{
			if (PinchActionEnded != null)
				PinchActionEnded (_scaleFactor, 0, 0);

		}

		Tuple<float, float> GetPointerDistances()
		{
			// Returns the signed x and y offsets from the first pointer to the second. For
			// example, pointers at (100, 200) and (160, 120) give (60, -80). With fewer than two
			// pointers or no event, the result is (0, 0).
			if (CurrentEvent != null && CurrentEvent.PointerCount >= 2) {
				var currentPointerIndex0 = CurrentEvent.FindPointerIndex (CurrentEvent.GetPointerId (0));
				var x0 = CurrentEvent.GetX (currentPointerIndex0);
				var y0 = CurrentEvent.GetY (currentPointerIndex0);


				var currentPointerIndex1 = CurrentEvent.FindPointerIndex (CurrentEvent.GetPointerId (1));
				var x1 = CurrentEvent.GetX (currentPointerIndex1);
				var y1 = CurrentEvent.GetY (currentPointerIndex1);

				return new Tuple<float, float> (x1 - x0, y1 - y0);
			} else {
				return new Tuple<float, float> (0f, 0f);
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				// The handlers are dropped so the closures they hold, which capture the renderer's
				// element, are released with the listener.
				PinchActionBegan = null;
				PinchActionChanged = null;
				PinchActionEnded = null;

				CurrentEvent = null;
			}

			base.Dispose (disposing);
		}
	}
}
