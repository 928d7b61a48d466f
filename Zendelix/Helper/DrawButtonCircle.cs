/*
 * A tappable circle element whose look depends on its StringMode. In Closed mode it draws an "x"
 * and shows the selected circle colour only while a finger is down. In other modes each completed
 * tap flips IsSelected. Either way, a tap that began on the button raises Pressed with the
 * button's string and fret. The DrawButtonCircleRenderer created in NewNativeView draws the
 * background, and the Mode setter asks it to refresh whenever the mode changes.
 */
using System.Drawing;
using Zendelix.EngineElements;
using Zendelix.UI;
using Zendelix.Helpers;
using Zendelix.Renderers;


namespace Zendelix.Helper
{
	class DrawButtonCircle : Element
	{
		public delegate void DrawButtonCirclePressedEventHandler(object sender, DrawButtonCircleEventArgs e);

		/// <summary>
		/// These static colours are shared by every instance; SetButtonState switches ColorCircle
		/// between ColorSelectedButton and ColorFill.
		/// </summary>
		internal static EngineColor ColorSelectedButton = new EngineColor(209, 88, 68, 255, ColorMode.RGBA);
		internal static EngineColor ColorFill = new EngineColor(222, 222, 222, 255, ColorMode.RGBA);
		internal static EngineColor ColorStroke = new EngineColor(102, 102, 102, 255, ColorMode.RGBA);
		internal static EngineColor ColorPath = new EngineColor(208, 34, 158, 255, ColorMode.RGBA);

		public event DrawButtonCirclePressedEventHandler Pressed;

		StringMode _mode;
		/// <summary>
		/// Both values stay -1 until set, and are passed unchanged into DrawButtonCircleEventArgs.
		/// </summary>
		private int _instrumentString = -1;
		private int _instrumentFret = -1;
		bool _isSelected;
		private bool _touchStarted;

		public int InstrumentString 
		{
			get { return _instrumentString; }
			set { _instrumentString = value; }
		}

		public int InstrumentFret 
		{
			get { return _instrumentFret; }
			set { _instrumentFret = value; }
		}

		public StringMode Mode 
		{
			get { return _mode;}
			set {
				_mode = value;
				// The renderer background depends on the mode, so it must be refreshed here; the
				// native view must already exist.
				NativeView.Refresh ();
			}
		}

		public bool IsSelected {
			get { return _isSelected; }
			set {
				_isSelected = value;
				SetButtonState(_isSelected);
			}
		}

		public new DrawButtonCircleRenderer NativeView {
			get {
				return (DrawButtonCircleRenderer)base.NativeView;
			}
		}


		protected override Renderer NewNativeView()
		{
			// The frame is passed only when a size is already known; otherwise the renderer starts
			// with an empty frame.
			if (Size != SizeF.Empty)
				return new DrawButtonCircleRenderer (Context, this, Frame);
			else
				return new DrawButtonCircleRenderer (Context, this);

		}

		public DrawButtonCircle (StringMode mode)
		{
			_mode = mode;
			BackgroundColor = EngineColors.Clear;

			ColorText = ColorPath;
			ColorCircle = ColorFill;
			Text = string.Empty;
		}

		public string Text { get; set; }
		
		public EngineColor ColorText { get; set; }

		public EngineColor ColorCircle { get; set; }

		public override void Draw (RectangleF rect)
		{
			if (_mode == StringMode.Closed)
			{
				adapter.SetFillColor(ColorText);
				adapter.DrawText(Bounds, "x", true, true);
			}
		}
		
		public override void OnTouchesBegan (PointF position)
		{
			// This flag makes HandleTapEnd act only after a matching begin, so a stray end or
			// cancel raises no Pressed event.
			_touchStarted = true;
			if (_mode == StringMode.Closed)
				SetButtonState (true);
		}

		public override void OnTouchesEnded (PointF position)
		{
			HandleTapEnd ();
		}

		public override void OnTouchesCanceled (PointF position)
		{
			HandleTapEnd ();
		}

		void HandleTapEnd ()
		{
			if (!_touchStarted)
				return;

			// Closed mode drops the pressed look. Other modes toggle IsSelected, whose setter
			// recolours and redraws. A cancelled touch also raises Pressed.
			if (_mode == StringMode.Closed)
				SetButtonState (false);
			else
				IsSelected = !IsSelected;
			
			if (Pressed != null)
				Pressed (this, new DrawButtonCircleEventArgs (InstrumentString, InstrumentFret));

			_touchStarted = false;
		}

		public void SetButtonState(bool pressed)
		{
			ColorText = ColorPath;
			ColorCircle = pressed ? ColorSelectedButton : ColorFill;
			Redraw();
		}

		public override void Dispose ()
		{
			// Subscribers are dropped before the base dispose so they are no longer referenced by
			// this element.
			Pressed = null;
			base.Dispose ();
		}
	}
}
