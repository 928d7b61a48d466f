/*
 * Renders a ColoredLabel on Android with a bold or thin bundled font. When ColoredText is set,
 * each pipe-separated segment gets its own color, and the pipes are shown as spaces.
 */
using Android.Text;
using Android.Text.Style;
using Android.Widget;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using DG = Android.Graphics;

[assembly: ExportRenderer(typeof(ChordGame.ColoredLabel), typeof(ChordGame.Droid.ColoredLabelRenderer))]

namespace ChordGame.Droid
{
    public class ColoredLabelRenderer : LabelRenderer
    {
        public ColoredLabelRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (Control == null || Element == null)
            {
                return;
            }

            ColoredLabel view = (ColoredLabel)Element;

            if (Element.FontAttributes == FontAttributes.Bold)
            {
                Control.Typeface = DG.Typeface.CreateFromAsset(Forms.Context.Assets, "Lato-Bold.ttf");
            }
            else
            {
                Control.Typeface = DG.Typeface.CreateFromAsset(Forms.Context.Assets, "Lato-Thin.ttf");
            }

            if (view.ColoredText != null)
            {
                string[] texts = view.ColoredText.Split('|');
                // Each pipe becomes exactly one space, so the displayed string keeps its length
                // and the offsets stay aligned with the split pieces.
                SpannableStringBuilder span = new SpannableStringBuilder(view.ColoredText.Replace("|", " "));
                var start = 0;

                for (int i = 0; i < texts.Length; i++)
                {
                    string t = texts[i];
                    // Colors repeat when there are more segments than colors; with two colors, the
                    // third segment uses the first. With no TextColors, every segment uses the
                    // label's text color.
                    Xamarin.Forms.Color color = view.TextColors != null ? view.TextColors[i % view.TextColors.Length] : Element.TextColor;
                    // Adding i skips the i spaces that replaced earlier pipes. For "C|Em|G", shown
                    // as "C Em G", the segments cover 0–1, 2–4 and 5–6.
                    var segmentStart = start + i;

                    span.SetSpan(new ForegroundColorSpan(color.ToAndroid()), segmentStart, segmentStart + t.Length, SpanTypes.InclusiveInclusive);
                    start = start + t.Length;
                }

                Control.SetText(span, TextView.BufferType.Spannable);
            }
        }
    }
}
