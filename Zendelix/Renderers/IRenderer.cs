/*
 * Internal contract for the renderer behind an Element. It exposes the element, its children and
 * parent, flags for drawing cache, partial drawing and true colors, an alpha value, and write-only
 * animation settings. It also covers anchor points, scaling, redraw, shadows, effects, animations,
 * frame passing, coordinate conversion between elements, hit testing and removal from screen.
 */
using Android.Views;
using Zendelix.EngineElements;
using System.Drawing;

namespace Zendelix.Renderers
{
	interface IRenderer
	{
		#region Fields

		Element Element { get; set; }
		object ViewTag { get; set; }
		Element[] Children { get; }
		Element ParentView { get; }
		bool UseDrawingCache { get; set; }
		bool UsePartialDrawing { get; set; }
		bool UseTrueColors { get; set; }
		float AlphaChannel { get; set; }

		#endregion

		#region Animation

		bool BeginAnimationFromCurrentState { set; }

		double AnimationDuration { set; }
		#endregion

		#region Management
		void ChangeAnchorPointToZero ();

		void ChangeAnchorPoint (float? anchorX = null, float? anchorY = null, float? centerX = null, float? centerY = null);

		void Scale (float xs, float ys);

		void SetPinchRecognizerScale (float scale);

		void Redraw (bool secondPass = true, bool doubleCacheRebuild = false);

		void SetShadow ();

		void SetEffects ();

		void StartAnimations (string anim);

		void EndAnimations();

		void PassFrame(RectangleF frame);
		#endregion

		PointF PointFromView (PointF point, Element fromElem);

		PointF PointToView(PointF point, Element toElem);

		bool IsPointInside(PointF point);

		void RemoveFromScreen();
	}
}
