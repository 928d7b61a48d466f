/*
 * Adapts drawing calls to an Android Canvas so the shared drawing code can run on this platform. A
 * caller assigns Context, sets colors with SetStrokeColor and SetFillColor, then calls the draw
 * methods, which read the paint objects those setters changed. Stroke, fill, gradient, shadow and
 * chord text each use their own Paint, and these paints keep their settings between calls, so a
 * later call sees what an earlier one left. Path shapes are collected with AddRect and AddArc and
 * are only drawn and cleared by DrawPath. Dispose releases the canvas, paints, shader and path,
 * and drops the view reference.
 */
using System;
using System.Linq;
using System.Drawing;

using Android.Graphics;
using Android.Views;
using Android.Content;

using Zendelix.Enums;
using Zendelix.UI;

using PointF = System.Drawing.PointF;


namespace Zendelix.Helpers
{
    public class AndroidDrawAdapter : IDrawAdapter, IDisposable
    {
        /// <summary>
        /// Static, so every adapter shares one value; each constructor overwrites it with
        /// SharpFlatKerning, and DrawChord passes it to the chord string builder.
        /// </summary>
        public static float sfKerning;

        private Canvas _context;
        private View _view;
        /// <summary>
        /// Starts as a bare Shader and is replaced by a new LinearGradient on every 3D-line or
        /// gradient-frame call, which also installs it on _paintGradient.
        /// </summary>
        private Shader _gradient;

        private Paint _paintShadow;
        private Paint _paintStroke;
        private Paint _paintFill;
        private Paint _paintGradient;
        /// <summary>
        /// Separate TextPaint for chord text, so chord font size and color can be set without
        /// touching the plain-text fill paint.
        /// </summary>
        private Android.Text.TextPaint _paintChord;

        /// <summary>
        /// Holds the shape built up by AddRect and AddArc until DrawPath draws it and resets it.
        /// </summary>
        private Path _path;



        public Canvas Context { get { return _context; } set { _context = value; } }
        public View View { get { return _view; } set { _view = value; } }


        public static float SharpFlatKerning
        {
            get
            {
                // Returns 1.0f on every SDK level, since both branches give the same value.
                return (Android.OS.Build.VERSION.SdkInt.CompareTo(Android.OS.BuildVersionCodes.Lollipop) < 0) ? 1.0f : 1.0f;
            }
        }


        /// <summary>
        /// Builds every paint once. Stroke and fill are anti-aliased, and the fill and chord paints
        /// both use the condensed typeface from FontProvider.
        /// </summary>
        public AndroidDrawAdapter(View parent)
        {
            sfKerning = SharpFlatKerning;
            View = parent;
            _gradient = new Shader();

            _paintGradient = new Paint();
            _paintGradient.SetShader(_gradient);
            _paintStroke = new Paint();
            _paintStroke.SetStyle(Paint.Style.Stroke);
            _paintStroke.AntiAlias = true;
            _paintFill = new Paint();
            _paintFill.SetStyle(Paint.Style.Fill);
            _paintFill.AntiAlias = true;
            _paintFill.SetTypeface(FontProvider.Instance.GetTypeface(Enums.TypefaceNames.RobotoCondensed));

            _paintChord = new Android.Text.TextPaint();
            _paintChord.SetStyle(Paint.Style.Fill);
            _paintChord.AntiAlias = true;
            _paintChord.SetTypeface(FontProvider.Instance.GetTypeface(Enums.TypefaceNames.RobotoCondensed));


            _paintShadow = new Paint();
            _path = new Path();
        }

        #region IDrawAdapter
        public void SetStrokeColor(float lineWidth, EngineColor color)
        {
            _paintStroke.StrokeWidth = lineWidth;
            _paintStroke.Color = color.ToAndroidColor();
        }

        /// <summary>
        /// Fill and chord paints always receive the same color, whatever isChord says.
        /// </summary>
        public void SetFillColor(EngineColor color, bool isChord = false)
        {
            _paintFill.Color = color.ToAndroidColor();
            _paintChord.Color = color.ToAndroidColor();
        }

        public void DrawLine(PointF from, PointF to)
        {
            DrawLine(from, to, false);
        }

		/// <summary>
		/// For a shadow, the stroke paint is copied into the shadow paint so it keeps the same
		/// width and color, then gets a black shadow layer. Its blur radius and x offset are both
		/// half the stroke width: a width of 4 gives radius 2 and a 2-pixel shift right.
		/// </summary>
		public void DrawLine(PointF from, PointF to, bool shadow)
		{
			if (shadow)
			{
                _paintShadow.Set(_paintStroke);
                _paintShadow.SetShadowLayer(_paintShadow.StrokeWidth / 2, _paintShadow.StrokeWidth / 2, 0, Android.Graphics.Color.Black);
                Context.DrawLine(from.X, from.Y, to.X, to.Y, _paintShadow);
			}
			else
			{
				Context.DrawLine(from.X, from.Y, to.X, to.Y, _paintStroke);
			}
		}

		/// <summary>
		/// Paints a vertical bar width wide and lenght tall, centered on from.X. The gradient runs
		/// from the stroke color at the left edge to the fill color at the center, and Mirror
		/// tiling reflects it across the right half, so both edges show the stroke color. The
		/// shadow line is drawn first so the bar covers it, leaving only the offset shadow visible.
		/// </summary>
		public void DrawVertical3DLine(PointF from, float lenght, float width, bool shadow = false)
        {
            _gradient = new LinearGradient(from.X - (width / 2), 0, from.X, 0, _paintStroke.Color, _paintFill.Color, (Shader.TileMode.Mirror));
            _paintGradient.SetShader(_gradient);

			if (shadow)
			{
                // Sets a semi-transparent dark line (alpha 200 of 255) as wide as the bar, with
                // its shadow pushed right by half the width.
                _paintShadow.Color = new Android.Graphics.Color(0, 0, 0, 200);
			    _paintShadow.StrokeWidth = width;
                _paintShadow.SetShadowLayer(width / 2, width / 2, 0, Android.Graphics.Color.Black);
                Context.DrawLine(from.X, from.Y, from.X, from.Y + lenght, _paintShadow);
            }

			using (var rect = new RectangleF(from.X - (width / 2), from.Y, width, lenght).ToAndroidRectF())
			{
				Context.DrawRect(rect, _paintGradient);
			}
        }

        /// <summary>
        /// Horizontal version of the 3D bar, centered on from.Y. The gradient here covers the bar's
        /// full height, from stroke color at the top edge to fill color at the bottom edge; Mirror
        /// tiling only matters outside that band.
        /// </summary>
        public void DrawHorizontal3DLine(PointF from, float lenght, float width, bool shadow = false)
        {
            _gradient = new LinearGradient(0, from.Y - (width / 2), 0, from.Y + (width / 2), _paintStroke.Color, _paintFill.Color, (Shader.TileMode.Mirror));
            _paintGradient.SetShader(_gradient);

			if (shadow)
			{
                _paintShadow.Color = new Android.Graphics.Color(0, 0, 0, 150);
				_paintShadow.StrokeWidth = width;
                // Unlike the vertical bar, the shadow is pushed down by half the width instead of
                // to the right.
                _paintShadow.SetShadowLayer(width / 2, 0, width / 2, Android.Graphics.Color.Black);
                Context.DrawLine(from.X, from.Y, from.X + lenght, from.Y, _paintShadow);
            }

			using (var rect = new RectangleF(from.X, from.Y - (width / 2), lenght, width).ToAndroidRectF())
			{
				Context.DrawRect(rect, _paintGradient);
			}
        }

		/// <summary>
		/// Fills rect with a stroke-to-fill gradient along the from-to line. The shadow parameter
		/// is not read.
		/// </summary>
		public void DrawLinearGradientFrame(RectangleF rect, PointF from, PointF to, bool shadow = false)
		{
            _gradient = new LinearGradient(from.X, from.Y, to.X, to.Y, _paintStroke.Color, _paintFill.Color, (Shader.TileMode.Mirror));
            _paintGradient.SetShader(_gradient);

			using (var canvasRect = rect.ToAndroidRectF())
			{
				Context.DrawRect(canvasRect, _paintGradient);
			}
		}

        /// <summary>
        /// Fill is drawn before the outline so the stroke stays visible on top.
        /// </summary>
        public void DrawFrame(RectangleF rectf, bool fill = true)
        {
			using (var rect = rectf.ToAndroidRectF())
            {
                if (fill)
                    Context.DrawRect(rect, _paintFill);
                Context.DrawRect(rect, _paintStroke);
            }
        }

        /// <summary>
        /// Without border colors, the border is the current stroke paint around the whole rect.
        /// With either color given, the left and top edges and then the right and bottom edges are
        /// drawn as two separate paths. Each one sets the stroke to width 1 and a color that falls
        /// back to EngineColor(0, 0, 0, 255) when null, and those settings stay on _paintStroke
        /// after the call.
        /// </summary>
        public void DrawColoredFrame(RectangleF rect, bool withBorder = false, EngineColor leftTopBorder = null, EngineColor rightBottomBorder = null)
        {
            using (var r = rect.ToAndroidRectF())
            {
                Context.DrawRect(r, _paintFill);
            }

            if(withBorder)
            {
                // Casting to object makes these plain reference null checks, bypassing any ==
                // operator EngineColor may define.
                if((object)leftTopBorder == null && (object)rightBottomBorder == null)
                {
                    using (var r = rect.ToAndroidRectF())
                    {
                        Context.DrawRect(r, _paintStroke);
                    }
                }
                else
                {
                    SetStrokeColor(1.0f, (object)leftTopBorder == null ? new EngineColor(0, 0, 0, 255) : leftTopBorder);
                    using (Path path = new Path())
                    {
                        path.MoveTo(rect.MinX(), rect.MaxY());
                        path.LineTo(rect.MinX(), rect.MinY());
                        path.LineTo(rect.MaxX(), rect.MinY());
                        Context.DrawPath(path, _paintStroke);
                    }
                    SetStrokeColor(1.0f, (object)rightBottomBorder == null ? new EngineColor(0, 0, 0, 255) : rightBottomBorder);
                    using (Path path = new Path())
                    {
                        path.MoveTo(rect.MaxX(), rect.MinY());
                        path.LineTo(rect.MaxX(), rect.MaxY());
                        path.LineTo(rect.MinX(), rect.MaxY());
                        Context.DrawPath(path, _paintStroke);
                    }
                }
            }
        }

        /// <summary>
        /// Same drawing steps as DrawColoredFrame, with the same fill and border order and the same
        /// effect on the stroke paint.
        /// </summary>
        public void DrawChordFrame(RectangleF rect, bool withBorder = false, EngineColor leftTopBorder = null, EngineColor rightBottomBorder = null)
        {
			using (var r = rect.ToAndroidRectF())
			{
				Context.DrawRect(r, _paintFill);
			}

			if (withBorder)
			{
				if ((object)leftTopBorder == null && (object)rightBottomBorder == null)
				{
					using (var r = rect.ToAndroidRectF())
					{
						Context.DrawRect(r, _paintStroke);
					}
				}
				else
				{
                    SetStrokeColor(1.0f, (object)leftTopBorder == null ? new EngineColor(0, 0, 0, 255) : leftTopBorder);
					using (Path path = new Path())
					{
						path.MoveTo(rect.MinX(), rect.MaxY());
						path.LineTo(rect.MinX(), rect.MinY());
						path.LineTo(rect.MaxX(), rect.MinY());
						Context.DrawPath(path, _paintStroke);
					}
                    SetStrokeColor(1.0f, (object)rightBottomBorder == null ? new EngineColor(0, 0, 0, 255) : rightBottomBorder);
					using (Path path = new Path())
					{
						path.MoveTo(rect.MaxX(), rect.MinY());
						path.LineTo(rect.MaxX(), rect.MaxY());
						path.LineTo(rect.MinX(), rect.MaxY());
						Context.DrawPath(path, _paintStroke);
					}
				}
			}
        }

        /// <summary>
        /// roundRadius is used for both the x and y corner radius.
        /// </summary>
        public void DrawRoundedFrame(RectangleF rectf, float roundRadius, bool fill = true)
        {
			using (var rect = rectf.ToAndroidRectF())
            {
                if (fill)
                    Context.DrawRoundRect(rect, roundRadius, roundRadius, _paintFill);
                Context.DrawRoundRect(rect, roundRadius, roundRadius, _paintStroke);
            }
        }

        public void AddRect(RectangleF rectf)
        {
			using (var rect = rectf.ToAndroidRectF())
            {
                // Adds the rect to the pending path; nothing is drawn until DrawPath.
                _path.AddRect(rect, Path.Direction.Cw);
            }
        }

        public void AddArc(float x, float y, float radius, float startAngle, float endAngle, bool clockWise)
        {
            // PrimitiveArc turns the center, radius and start/end angles into the bounding oval
            // and sweep that Path.AddArc expects.
            PrimitiveArc arc = new PrimitiveArc(x, y, radius, startAngle, endAngle, clockWise);
            _path.AddArc(arc.getOval(), arc.StartAngle, arc.SweepAngle);
        }

        /// <summary>
        /// Draws the pending path and then resets it, so each DrawPath starts the next shape empty.
        /// For FillStroke, fill comes before stroke so the outline stays on top. An unknown mode
        /// throws and leaves the path unreset.
        /// </summary>
        public void DrawPath(DrawPathMode mode)
        {
            switch(mode)
            {
                case DrawPathMode.FillStroke:
                    Context.DrawPath(_path, _paintFill);
                    Context.DrawPath(_path, _paintStroke);
                    _path.Reset();
                    break;
                case DrawPathMode.Stroke:
                    Context.DrawPath(_path, _paintStroke);
                    _path.Reset();
                    break;
                case DrawPathMode.Fill:
                    Context.DrawPath(_path, _paintFill);
                    _path.Reset();
                    break;
                default:
                    throw new ArgumentException("Invalid mode: " + mode.ToString());
            }
        }

        public SizeF DrawText(RectangleF rect, string text, bool verticalAlign = true, bool horizontalAlign = false, 
                              float forcedFontSize = 0.0f)
        {
            // Only the empty string returns early; a null text falls through to the measuring
            // calls.
            if (string.Empty == text)
            {
                return new SizeF(0, 0);
            }
            Context.Save();

            float width = rect.Width; float height = rect.Height;
            MeasureResult measurement;

            // A forced size skips fitting and measures the text's real bounds at that size.
            // Otherwise TextHelper.MeasureText gets 60% of the rect's width and height as limits.
            if (forcedFontSize > 0)
            {
                _paintFill.TextSize = forcedFontSize;
                measurement = new MeasureResult() { FontSize = forcedFontSize };

                using (Rect r = new Rect())
                {
                    _paintFill.GetTextBounds(text, 0, text.Length, r);
                    measurement.Bounds = new SizeF(r.Width(), r.Height());
                }
            }
            else
            {
                measurement =
                 TextHelper.MeasureText(_paintFill, text, (int)(width * 0.6f), (int)(height * 0.6f));
            }

            float tw = measurement.Bounds.Width;
            float th = measurement.Bounds.Height;

            // The y passed to DrawText is the baseline, so the text sits at the rect bottom raised
            // by v_diff. Example: rect height 40 and text height 20 give v_diff 10, so the
            // baseline is at rect.Y + 30 and the text spans Y+10 to Y+30.
            float v_diff = verticalAlign ? (rect.Height - th) / 2 : 0;
            float h_diff = horizontalAlign ? (rect.Width - tw) / 2 : 0;

            Context.DrawText(text, rect.X + h_diff, rect.Y + rect.Height - v_diff, _paintFill);

            Context.Restore();

            return new SizeF(tw, th);
        }

        /// <summary>
        /// Unlike DrawText, this fits the text into the rect minus its margins and supports left,
        /// center or right and top, center or bottom alignment. For chords it can draw the
        /// superscripted tail through an attributed string. The returned size is the measured
        /// bounds of text plus tail.
        /// </summary>
        public SizeF DrawChord(RectangleF rect, string text, HorizontalTextAlignment horizontalAlignment = HorizontalTextAlignment.Left, 
                               VerticalTextAlignment verticalAlignment = VerticalTextAlignment.Bottom, float[] margins = null,
                               float forcedFontSize = 0.0f, float kerning = 0.0f, string superScriptedTail = null, bool isChord = false,
                               bool forceNoSpan = false)
        {
            if (string.Empty == text)
            {
                return new SizeF(0, 0);
            }

            // With no margins given, a four-element array of zeros stands in, one slot per
            // MarginLocation.
            if (margins == null)
                margins = new float[4];

            Context.Save();
            float width = rect.Width; float height = rect.Height;
            width -= (margins[(int)MarginLocation.Left] + margins[(int)MarginLocation.Right]);
            height -= (margins[(int)MarginLocation.Top] + margins[(int)MarginLocation.Bottom]);

            MeasureResult measurement;

            if (forcedFontSize > 0)
            {
                // isChord decides which paint gets the size and does the measuring, so the chord
                // and plain-text paints can keep different sizes.
                if(isChord)
                    _paintChord.TextSize = forcedFontSize;
                else
                    _paintFill.TextSize = forcedFontSize;
                
                measurement = new MeasureResult() { FontSize = forcedFontSize };

                using (Rect r = new Rect())
                {
                    if (isChord)
                        _paintChord.GetTextBounds(text + superScriptedTail, 0, (text + superScriptedTail).Length, r);
                    else
                        _paintFill.GetTextBounds(text + superScriptedTail, 0, (text + superScriptedTail).Length, r);
                    measurement.Bounds = new SizeF(r.Width(), r.Height());
                }
            }
            else
            {
                measurement =
               TextHelper.MeasureText(isChord ? _paintChord : _paintFill, text + superScriptedTail, (int)width, (int)height);
            }

            float tw = measurement.Bounds.Width;
            float th = measurement.Bounds.Height;

            float h_diff = 0;
            float v_diff = 0;

            // Center ignores the margins. Right example: rect width 100, text width 30 and right
            // margin 5 give h_diff 65.
            switch (horizontalAlignment)
            {
                case HorizontalTextAlignment.Left:
                    h_diff = margins[(int)MarginLocation.Left];
                    break;
                case HorizontalTextAlignment.Center:
                    h_diff = (rect.Width - tw) / 2;
                    break;
                case HorizontalTextAlignment.Right:
                    h_diff = rect.Width - tw - margins[(int)MarginLocation.Right];
                    break;
            }

            // v_diff is the baseline offset from rect.Y. Top puts the baseline one text height
            // below the top margin. Center example: height 40 and text height 20 give 10 + 20 =
            // 30. Bottom puts it on the bottom margin.
            switch (verticalAlignment)
            {
                case VerticalTextAlignment.Top:
                    v_diff = th + margins[(int)MarginLocation.Top];
                    break;
                case VerticalTextAlignment.Center:
                    v_diff = ((rect.Height - th) / 2) + th;
                    break;
                case VerticalTextAlignment.Bottom:
                    v_diff = rect.Height - margins[(int)MarginLocation.Bottom];
                    break;
            }

            // Chords use the attributed string with the tail styled separately. forceNoSpan, or a
            // non-chord call, draws text alone and leaves out superScriptedTail, even though the
            // measured size included it.
            if (isChord && !forceNoSpan)
            {
                using (var str = TextHelper.GetAttributedChordString(text, superScriptedTail, sfKerning))
                {
                    // _view must be set here, because its Android Context is passed to the
                    // attributed-string drawing.
                    TextHelper.DrawAttributedChordString(str, Context, _paintChord, new PointF(rect.X + h_diff, rect.Y + v_diff), measurement.Bounds, _view.Context);
                }
            }
            else
            {
                Context.DrawText(
                    text,
                    rect.X + h_diff,
                    rect.Y + v_diff,
                    isChord ? _paintChord : _paintFill);
            }

            Context.Restore();

            return new SizeF(tw, th);
        }
					
        public void DrawIcon(RectangleF rect, Android.Graphics.Drawables.BitmapDrawable image)
        {
            // A null source rect draws the whole bitmap scaled into rect; a new default Paint is
            // created on every call.
            Context.DrawBitmap(image.Bitmap, null, rect.ToAndroidRectF(), new Android.Graphics.Paint());
        }

		/// <summary>
		/// Draws the tempo text and the time-signature glyphs, each with its own temporary paint
		/// sized in sp (smaller on phones). Both are placed at fixed dp x positions and centered
		/// using only frame.Height, so the baseline is measured from canvas y 0. A null tempo
		/// leaves just the "♩- " prefix, because concatenating null adds nothing.
		/// </summary>
		public void DrawTempoAndSignature(RectangleF frame, int? tempo, int numerator, int denumerator)
		{
			using (Paint p = new Paint())
			{
				string textTempo = ("♩- " + tempo);
				p.SetTypeface(Typeface.Serif);
				p.TextSize = ScreenHelper.SpToPx(PlatformHelper.IsPhone ? 18 : 27);
				using (Rect rect = new Rect())
				{
					p.GetTextBounds(textTempo, 0, textTempo.Length, rect);
					Context.DrawText(
						textTempo,
                        ScreenHelper.DpToPx(30),
					    frame.Height - ((frame.Height - rect.Height()) / 2),
					    p);
				}
			}

			using (Paint p = new Paint())
			{
				p.SetTypeface(FontProvider.Instance.GetTypeface(Zendelix.Enums.TypefaceNames.RhythmsDownstem));
				p.TextSize = ScreenHelper.SpToPx(PlatformHelper.IsPhone ? 30 : 45);
				int num = RhythmChars.GetNumeratorChar(numerator);
				int den = RhythmChars.GetDenumeratorChar(denumerator);

				// The codes from RhythmChars are cast to chars and joined, numerator glyph first,
				// into a two-character string for the rhythm typeface.
				string rhythmSign = char.ToString((char)num) + char.ToString((char)den);
				using (Rect rect = new Rect())
				{
					p.GetTextBounds(rhythmSign, 0, rhythmSign.Length, rect);
					Context.DrawText(
						rhythmSign,
					    ScreenHelper.DpToPx(10),
					    frame.Height - ((frame.Height - rect.Height()) / 2),
					    p);
				}
			}
		}

        public SizeF MeasureText(string text, float fontSize = 10.0f)
        {
            using (Rect r = new Rect())
                {
                // This leaves _paintFill at fontSize, which later DrawText or DrawChord calls
                // without a forced size will start from.
                _paintFill.TextSize = fontSize;
                _paintFill.GetTextBounds(text, 0, text.Length, r);
                return new SizeF(r.Width(), r.Height());
            }
        }

		public void ClipWithRect(RectangleF rect)
		{
		}
		#endregion

		#region Disposable	
		/// <summary>
		/// Each field is disposed once and nulled, so a second Dispose call skips it. The canvas is
		/// disposed here, while the view is only released.
		/// </summary>
		public void Dispose()
        {
            if (_context != null)
            {
                _context.Dispose();
                _context = null;
            }

            if (_gradient != null)
            {
                _gradient.Dispose();
                _gradient = null;
            }

            if (_paintShadow != null)
            {
                _paintShadow.Dispose();
                _paintShadow = null;
            }

            if (_paintStroke != null)
            {
                _paintStroke.Dispose();
                _paintStroke = null;
            }

            if (_paintFill != null)
            {
                // The typeface is detached before disposing the fill paint. The chord paint shares
                // the same typeface but is disposed without detaching it.
                _paintFill.SetTypeface(null);
                _paintFill.Dispose();
                _paintFill = null;
            }

            if (_paintGradient != null)
            {
                _paintGradient.Dispose();
                _paintGradient = null;
            }

            if (_paintChord != null)
            {
                _paintChord.Dispose();
                _paintChord = null;
            }

            if (_path != null)
            {
                _path.Dispose();
                _path = null;
            }

            _view = null; // View is disposable by itself
        }
        #endregion

    }
}
