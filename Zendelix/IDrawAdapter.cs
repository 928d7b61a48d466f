/*
 * Drawing surface used by the UI code: a Canvas and View plus operations to set stroke and fill
 * colors, and to draw lines, 3D lines, frames, gradients, paths, arcs, text, chord labels, icons
 * and tempo and signature marks. It also measures text and clips. DrawPathMode chooses fill,
 * stroke or both for DrawPath.
 */
using System.Drawing;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Zendelix.Enums;
using Zendelix.UI;
using PointF = System.Drawing.PointF;

namespace Zendelix
{
	/// <summary>
	/// Values start at 1, so default(DrawPathMode), which is 0, matches no member.
	/// </summary>
	public enum DrawPathMode
	{
		FillStroke = 1,
		Stroke = 2,
		Fill = 3
	}

	public interface IDrawAdapter
	{
		/// <summary>
		/// Settable, so one adapter can be pointed at another Canvas.
		/// </summary>
		Canvas Context { get; set; }
		View View { get; set; }

		void SetStrokeColor(float lineWidth, EngineColor color);

		void SetFillColor(EngineColor color, bool isChord = false);

		void DrawLine(PointF from, PointF to);

		void DrawVertical3DLine(PointF from, float lenght, float width, bool shadow = false);

		void DrawHorizontal3DLine(PointF from, float lenght, float width, bool shadow = false);

		void DrawLinearGradientFrame(RectangleF rect, PointF from, PointF to, bool shadow = false);

		void DrawFrame(RectangleF rect, bool fill = true);

		void DrawColoredFrame(RectangleF rect, bool withBorder = false, EngineColor leftTopBorder = null, EngineColor rightBottomBorder = null);

		void DrawChordFrame(RectangleF rect, bool withBorder = false, EngineColor leftTopBorder = null, EngineColor rightBottomBorder = null);

		void DrawRoundedFrame(RectangleF rect, float roundRadius, bool fill = true);

		void AddRect(RectangleF rect);

		void DrawPath(DrawPathMode mode);

		void AddArc(float x, float y, float radius, float startAngle, float endAngle, bool clockWise);

		/// <summary>
		/// Returns a SizeF; the alignment flags and forced font size are optional.
		/// </summary>
		SizeF DrawText(RectangleF rect, string text, bool verticalAlign = true, bool horizontalAlign = false, float forcedFontSize = 0);

		SizeF DrawChord (RectangleF rect, string text, HorizontalTextAlignment horizontalAlignment = HorizontalTextAlignment.Left, VerticalTextAlignment verticalAlignment = VerticalTextAlignment.Bottom, float[] margins = null, float forcedFontSize = 0, float kerning = 0, string superScriptedTail = null, bool isChord = false, bool forceNoSpan = false);

		void DrawIcon (RectangleF rect, BitmapDrawable image);

		void DrawTempoAndSignature (RectangleF frame, int? tempo, int numerator, int denumerator);

		/// <summary>
		/// Measures without drawing; the default font size is 10.
		/// </summary>
		SizeF MeasureText(string text, float fontSize = 10);

		void ClipWithRect (RectangleF rect);
	}
}
