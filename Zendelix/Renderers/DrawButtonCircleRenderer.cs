/*
 * An Android view for DrawButtonCircle whose background follows the button's mode. In every mode
 * except Closed it shows the guitar_mark_1 drawable; in Closed it is transparent. The constructor
 * applies this once, and Refresh reapplies it after each mode change.
 */
using System;
using System.Drawing;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Zendelix.Helper;
using Color = Android.Graphics.Color;

namespace Zendelix.Renderers
{
    class DrawButtonCircleRenderer : Renderer
	{

		public new DrawButtonCircle Element
		{
			get { return (DrawButtonCircle)_element; }
			set { base.Element = value; }
		}

		public DrawButtonCircleRenderer (object context, EngineElements.Element element): this(context, element, System.Drawing.RectangleF.Empty)
		{
		}
		
		public DrawButtonCircleRenderer (object context, EngineElements.Element element, System.Drawing.RectangleF frame): base(context, element, frame)
		{
			// Element can be read here because the base constructor has already assigned it.
			if (Element.Mode != StringMode.Closed)
				SetBackgroundResource(Resource.Drawable.guitar_mark_1);
		}

		public DrawButtonCircleRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public void Refresh ()
		{
			if (Element.Mode == StringMode.Closed)
				SetBackgroundColor (Color.Transparent);
			else
				SetBackgroundResource (Resource.Drawable.guitar_mark_1);
		}
	}
}
