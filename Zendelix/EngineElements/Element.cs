/*
 * Holds two engine types: a string instrument whose tuning array defines its strings, and the
 * abstract base of drawable elements. Each element wraps a Renderer that is created lazily on
 * first access to NativeView, and most properties and operations simply forward to it. Frame,
 * Location and Size keep local copies of position and size, push changes to the renderer, and then
 * call the OnPositioned and OnResized hooks; by default a resize triggers a redraw. Gesture and
 * touch callbacks are empty virtual hooks for subclasses. Dispose tears down the child elements
 * recursively, and the service accessors resolve from the shared container on every call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Zendelix.Renderers;
using Android.Content;
using Android.Widget;
using Android.Views;
using Zendelix.Services;
using Zendelix.Helpers;

namespace Zendelix.EngineElements
{
	/// <summary>
	/// An instrument has one tuning entry per string, so the tuning array alone determines the
	/// string count.
	/// </summary>
	public class StringInstrument
	{
 
        public StringInstrument(string name, int frets, int[] tuning)
		{
			Name = name;
			Frets = frets;
			Tuning = tuning;
        }

        public string Name { get; set; }
        /// <summary>
        /// The count is derived from Tuning.Length, so AddString and RemoveString change it
        /// automatically; Tuning must not be null.
        /// </summary>
        public int Strings
        {
            get { return Tuning.Length;  }
        }

        public int Frets { get; set; }
        public int[] Tuning
        {
            get; set;
        }

		/// <summary>
		/// A new array is built rather than edited in place; idx may range from 0 to Strings. For
		/// example, tuning {40,45} with AddString(1, 50) becomes {40,50,45}, and an index outside
		/// that range throws from List.Insert.
		/// </summary>
		public void AddString(int idx, int tune)
		{
			var tunes = new List<int>(Tuning);
			tunes.Insert(idx, tune);
			Tuning = tunes.ToArray();
		}

        /// <summary>
        /// idx must range from 0 to Strings - 1; List.RemoveAt throws outside that range.
        /// </summary>
        public void RemoveString(int idx)
        {
            var tunes = new List<int>(Tuning);
            tunes.RemoveAt(idx);
            Tuning = tunes.ToArray();
        }
	}

	public abstract class Element
	{
       
		/// <summary>
		/// This stays null until NativeView is first read, and Dispose sets it back to null.
		/// </summary>
		protected Renderer _view;
        protected internal AndroidDrawAdapter adapter;
		protected PointF _location;
		protected SizeF _size;
        protected bool _isDisposed;

        /// <summary>
        /// The default argument is an empty rectangle, at the origin with zero size.
        /// </summary>
        public abstract void Draw(RectangleF rect = new RectangleF());

        public bool TapListener { get; set; }
        public bool DoubleTapListener { get; set; }
        public bool PinchListener { get; set; }
        public bool LongPressListener { get; set; }
        public bool PanListener { get; set; }
        public bool PinchListenerDelegate { get; set; }
        

        public string AccessibilityIdentifier { get; set; }
        public bool? CustomTouchInterception { get; set; }

		public object Context { get; set; }

		/// <summary>
		/// Tag, Children and ParentView all go through NativeView, so reading any of them creates
		/// the renderer if it does not exist yet.
		/// </summary>
		public object Tag
		{
            get { return NativeView.ViewTag; }
            set { NativeView.ViewTag = value; }
		}

		public Element[] Children
		{
			get { return NativeView.Children; }
		}

		public Element ParentView
		{
			get { return NativeView.ParentView; }
		}

        public UI.EngineColor BackgroundColor { get; set;}

        public Element()
        {
           
        }

		/// <summary>
		/// A non-empty Size means the frame is already known, so the renderer is created with it;
		/// otherwise it is built without one. Context should be set before the first access, since
		/// it is passed in here.
		/// </summary>
		protected virtual Renderer NewNativeView()
		{
			if (Size != SizeF.Empty)
			{
				return new Renderer(Context, this, Frame);
			}
			return new Renderer(Context, this);
		}

		public void SetNativeView(Renderer view)
		{
            _view = view;
		}

        public Renderer NativeView
        {
            get
            {
                if (_view == null)
                {
                    SetNativeView(NewNativeView());
                }
                return _view;
            }
        }

        public virtual float AlphaChannel
        {
            get { return NativeView.AlphaChannel; }
            set { NativeView.AlphaChannel = value; }
        }

        public bool UserInteractionEnabled
        {
            get { return NativeView.UserInteractionEnabled; }
            set { NativeView.UserInteractionEnabled = value; }

        }

        /// <summary>
        /// The setter stores both fields, updates the renderer and then calls OnPositioned before
        /// OnResized, even when the value is unchanged.
        /// </summary>
        public virtual RectangleF Frame
        {
            get { return new RectangleF(Location, Size); }
            set
            {
                _location = value.Location;
                _size = value.Size;
                NativeView.Frame = new RectangleF(_location, _size);
                OnPositioned();
                OnResized();
            }
        }

        /// <summary>
        /// Bounds is in the element's own coordinates, so its origin is always (0,0).
        /// </summary>
        public virtual RectangleF Bounds
        {
            get
            {
                return new RectangleF(PointF.Empty, _size);
            }
        }

        /// <summary>
        /// The renderer is updated only when the value changes, and the renderer's current size is
        /// kept rather than _size.
        /// </summary>
        public PointF Location
        {
            get { return _location; }
            set
            {
                if (_location != value)
                {
                    _location = value;
                    NativeView.Frame = new RectangleF(_location, NativeView.Frame.Size);
                    OnPositioned();
                }
            }
        }

        /// <summary>
        /// As with Location, nothing happens on an equal value; the renderer keeps its own current
        /// location.
        /// </summary>
        public SizeF Size {
            get { return _size; }
            set
            {
                if (_size != value)
                {
                    _size = value;
                    NativeView.Frame = new RectangleF(NativeView.Frame.Location, _size);
                    OnResized();
                }   
            }
        }

        public bool IsDisposed
		{
			get { return _isDisposed; }
		}

		public bool UseDrawingCache
		{
			get { return NativeView.UseDrawingCache; }
			set { NativeView.UseDrawingCache = value; }
		}

		public bool UsePartialDrawing
		{
			get { return NativeView.UsePartialDrawing; }
			set { NativeView.UsePartialDrawing = value; }
		}

		public bool UseTrueColors
		{
			get { return NativeView.UseTrueColors; }
			set { NativeView.UseTrueColors = value; }
		}

		public bool BeginAnimationFromCurrentState
		{
			set { NativeView.BeginAnimationFromCurrentState = value; }
		}

		public double AnimationDuration
		{
			set { NativeView.AnimationDuration = value; }
		}

        /// <summary>
        /// This only sets the fields: it neither touches the renderer nor calls the hooks.
        /// </summary>
        protected void InitWithFrame(RectangleF frame)
		{
			_location = frame.Location;
			_size = frame.Size;
		}

        /// <summary>
        /// The frame goes to the renderer's own PassFrame instead of the Frame setter, so
        /// OnPositioned and OnResized are not called.
        /// </summary>
        protected void PassFrame(RectangleF frame)
		{
			InitWithFrame(frame);
			NativeView.PassFrame(frame);
		}

        public void Scale(float xs, float ys)
        {
            NativeView.Scale(xs, ys);
        }

		public void Redraw(bool secondPass = true, bool doubleCacheRebuild = false)
		{
            NativeView.Redraw(secondPass, doubleCacheRebuild);
		}

        public void RefreshLayout()
        {
            NativeView.RefreshLayout();
        }

        public void ClearDrawingCache()
		{
            NativeView.DestroyCustomDrawingCache();
		}

        public bool Hidden
        {
            get { return NativeView.Hidden; }
            set
            {
                NativeView.Hidden = value;
            }
        }

		public void StartAnimations(string anim)
		{
			NativeView.StartAnimations(anim);
		}

		public void EndAnimations()
		{
			NativeView.EndAnimations();
		}

        public PointF PointFromView(PointF point, Element fromElem)
		{
			return NativeView.PointFromView(point, fromElem);
		}

        public PointF PointToView(PointF point, Element toElem)
		{
			return NativeView.PointToView(point, toElem);
		}

        public bool IsPointInside(PointF point)
		{
			return NativeView.IsPointInside(point);
		}

        public void MoveToFront()
        {
            NativeView.MoveToFront();
        }

        public void ChangeAnchorPoint(float? anchorX = null, float? anchorY = null, float? centerX = null, float? centerY = null )
        {
            NativeView.ChangeAnchorPoint(anchorX, anchorY, centerX, centerY);
        }

		public virtual void RemoveFromScreen()
		{
			NativeView.RemoveFromScreen();
		}
        
        public virtual void OnTapped(PointF position, Enums.GestureRecognizerState state)
        {
        }

        public virtual void OnDoubleTapped(PointF position, Enums.GestureRecognizerState state)
        {
        }

        public virtual void OnLongPressed(PointF position, Enums.GestureRecognizerState recognizerState)
        {
            
        }

        public virtual void OnPinched(Enums.GestureRecognizerState recognizerState, float recognizerScale, float spanX, float spanY)
        {
        }

        public virtual void OnPaned(PointF position, Enums.GestureRecognizerState recognizerState)
        {
        }

        public virtual void OnTouchesBegan(PointF position)
        {
        }

        public virtual void OnTouchesMoved(PointF position)
        {
        }

        public virtual void OnTouchesEnded(PointF position)
        {
        }

        public virtual void OnTouchesCanceled(PointF position)
        {
        }

		public virtual void InteractionEnded()
		{
		}

		protected virtual void OnPositioned()
		{
		}

		public virtual void LayoutChildren()
		{
		}
        
        public virtual void SetShadow()
        {
            NativeView.SetShadow();
        }

        public virtual void SetEffects()
        {
            NativeView.SetEffects();
        }

		/// <summary>
		/// Overrides that do not call the base method lose the automatic redraw on resize.
		/// </summary>
		protected virtual void OnResized()
		{
            Redraw();
		}

        public virtual SizeF GetPreferredSize()
		{
			return SizeF.Empty;
		}

        public virtual bool TapShouldBegin()
		{
			return true;
		}

        public virtual bool DoubleTapShouldBegin()
		{
			return true;
		}

		/// <summary>
		/// The flag is set first. Children are disposed only if a renderer exists, and Children is
		/// re-read from the renderer on each pass. Tag is cleared before the renderer is disposed,
		/// since clearing it needs the renderer. A second call finds _view null and only resets
		/// Context.
		/// </summary>
		public virtual void Dispose()
		{
			_isDisposed = true;

			if (_view != null)
			{
                for(var i = 0; i < Children.Length; i++)
				{
                    var child = Children[i];
                    if (child != null)
                    {
                        child.Dispose();
                    }
				}
				Tag = null;
				_view.Dispose();
				_view = null;
			}
			Context = null;
		}


        /// <summary>
        /// The result is resolved from the shared container on every call and is never cached here;
        /// the properties below work the same way.
        /// </summary>
        public T Resolve<T>()
        {
            return Container.Instance.Resolve<T>(); 
        }

        public Workspace Workspace
        {
            get { return this.Resolve<Workspace>(); }
        }

        public Player Player
        {
            get { return this.Resolve<Player>(); }
        }

        public Settings Settings
        {
            get { return this.Resolve<Settings>(); }
        }

        public ChordService ChordService
        {
            get { return this.Resolve<ChordService>(); }
        }

		public GuitarChordsService GuitarChordsService
		{
			get { return this.Resolve<GuitarChordsService>(); }
		}

        /// <summary>
        /// The localization service is resolved again on each lookup.
        /// </summary>
        public string GetString(string key)
        {
            return Container.Instance.Resolve<ILocalization>().GetString(key);
        }
	}
}
