/*
 * Extra members of Elements that each paint one instrument pictogram with the caller's Paint,
 * using only circles and rectangles on a 1024-unit grid. Any scaling to the target size must
 * already be set on the Canvas.
 */
using Android.Graphics;

namespace Zendelix.Graphics
{
    // The instrument icons whose drawings did not come with the app, as plain pictograms in a 1024 box.
    public partial class Elements
    {
        static void icon_remix(Canvas c, Paint paint)
        {
            // Two circles of radius 224 centred 320 apart; they overlap between x = 448 and x =
            // 576.
            c.DrawCircle(352, 512, 224, paint);
            c.DrawCircle(672, 512, 224, paint);
        }

        static void icon_drums(Canvas c, Paint paint)
        {
            // The rectangle is drawn first, so the circle at y = 384 is painted over its top edge.
            c.DrawRect(192, 384, 832, 768, paint);
            c.DrawCircle(512, 384, 320, paint);
        }

        static void icon_eguitar(Canvas c, Paint paint)
        {
            // The neck rectangle ends at y = 640, the circle's centre line, so it merges into the
            // body.
            c.DrawCircle(384, 640, 256, paint);
            c.DrawRect(480, 128, 560, 640, paint);
        }

        static void icon_flute(Canvas c, Paint paint)
        {
            c.DrawRect(96, 448, 928, 576, paint);
        }

        static void icon_sax(Canvas c, Paint paint)
        {
            c.DrawCircle(512, 736, 192, paint);
            c.DrawRect(448, 128, 576, 736, paint);
        }

        static void icon_violin(Canvas c, Paint paint)
        {
            c.DrawCircle(512, 688, 224, paint);
            c.DrawRect(480, 96, 544, 448, paint);
        }
    }
}
