using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Concurrent;

namespace Zendelix.Graphics
{
    public partial class Elements
    {
        /// <summary>
        /// A thread-safe map from string keys to drawables, shared by all callers through this
        /// static field. Readonly fixes only the reference, so entries can still be added and
        /// removed at any time. A ConcurrentDictionary holds strong references, so each drawable
        /// stays reachable until its entry is removed. Nothing in this file reads or writes it.
        /// </summary>
        public static readonly ConcurrentDictionary<string, BitmapDrawable> _imageWeakTable = new ConcurrentDictionary<string, BitmapDrawable>();
        /// <summary>
        /// Public and mutable, so any code can change it. The icon paths below use coordinates up
        /// to about 2400 (2600 for the bin), so drawing one at 64 pixels needs a canvas scale of
        /// about 64 / 2400 ≈ 0.027. None of the methods here apply that scale themselves.
        /// </summary>
        public static int NavigationMenuIconSize = 64;
        /// <summary>
        /// Private to the class and not assigned in this file, so it holds the default Color value
        /// until it is set.
        /// </summary>
        static Color toolBarIconColor;

        /// <summary>
        /// Builds a plus sign as one closed outline in fixed coordinates and draws it with the
        /// caller's paint and canvas transform, which decide colour, style, size and position. The
        /// horizontal bar spans x 200..2200, y 900..1300, and the vertical bar spans x 1000..1400,
        /// y 100..2100, so both bars are 400 thick and cross at (1200, 1100). A new Path is built
        /// on every call and disposed afterwards, so nothing carries over between calls.
        /// </summary>
        public static void icon_plus(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            // Each rounded corner takes two QuadTo steps. From (200, 954), control (200, 933)
            // leads to (214.5, 916.5), then control (229, 900) leads to (250, 900), which
            // approximates a quarter circle of radius about 50 around the square corner (200,
            // 900).
            path.MoveTo(200, 954);
            path.QuadTo(200.00f, 933.00f, 214.5f, 916.5f);
            path.QuadTo(229.00f, 900.00f, 250.00f, 900.00f);
            // Only the eight outer corners are rounded. The four inner corners where the bars
            // meet, (1000, 900), (1400, 900), (1400, 1300) and (1000, 1300), stay sharp because
            // plain LineTo steps reach them.
            path.LineTo(1000.00f, 900.00f);
            path.LineTo(1000.00f, 154.00f);
            path.QuadTo(1000.00f, 134.00f, 1016.00f, 117.00f);
            path.QuadTo(1032.00f, 100.00f, 1052.00f, 100.00f);
            path.LineTo(1348.00f, 100.00f);
            path.QuadTo(1369.00f, 100.00f, 1384.5f, 116.5f);
            path.QuadTo(1400.00f, 133.00f, 1400.00f, 154.00f);
            path.LineTo(1400.00f, 900.00f);
            path.LineTo(2148.00f, 900.00f);
            path.QuadTo(2168.00f, 900.00f, 2184.00f, 916.5f);
            path.QuadTo(2200.00f, 933.00f, 2200.00f, 954.00f);
            path.LineTo(2200.00f, 1250.00f);
            path.QuadTo(2200.00f, 1271.00f, 2184.5f, 1285.5f);
            path.QuadTo(2169.00f, 1300.00f, 2148.00f, 1300.00f);
            path.LineTo(1400.00f, 1300.00f);
            path.LineTo(1400.00f, 2050.00f);
            path.QuadTo(1400.00f, 2071.00f, 1384.5f, 2085.5f);
            path.QuadTo(1369.00f, 2100.00f, 1348.00f, 2100.00f);
            path.LineTo(1052.00f, 2100.00f);
            path.QuadTo(1031.00f, 2100.00f, 1015.50f, 2085.5f);
            path.QuadTo(1000.00f, 2071.00f, 1000.00f, 2050.00f);
            path.LineTo(1000.00f, 1300.00f);
            path.LineTo(250.00f, 1300.00f);
            path.QuadTo(229.00f, 1300.00f, 214.5f, 1285.5f);
            path.QuadTo(200.00f, 1271.00f, 200.00f, 1250.00f);
            path.LineTo(200.00f, 954.00f);
            path.Close();
            path.MoveTo(200, 954);
            // Winding fills every point around which the contours wind a non-zero net number of
            // times. For this single non-crossing outline the result is the same as EvenOdd. In
            // the multi-contour icons below, the direction each contour runs decides whether it
            // adds fill or cuts a hole.
            path.SetFillType(Path.FillType.Winding);

            // The paint is used as given and its style is not changed here, so a stroke-style
            // paint draws only the outline.
            c.DrawPath(path, paint);
            // Must stay after DrawPath, because the path can no longer be used once disposed.
            path.Dispose();
        }

        /// <summary>
        /// Draws a horizontal bar over x 300..2100, y 900..1300 with all four corners rounded to
        /// radius 50. It shares the y 900..1300 band of icon_plus, so the two line up under the
        /// same transform, but it is 100 shorter at each end than the plus's horizontal arm.
        /// </summary>
        public static void icon_minus(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            path.MoveTo(300, 950);
            path.QuadTo(300.00f, 929.00f, 314.5f, 914.5f);
            path.QuadTo(329.00f, 900.00f, 350.00f, 900.00f);
            path.LineTo(2050.00f, 900.00f);
            path.QuadTo(2071.00f, 900.00f, 2085.5f, 914.5f);
            path.QuadTo(2100.00f, 929.00f, 2100.00f, 950.00f);
            path.LineTo(2100.00f, 1250.00f);
            path.QuadTo(2100.00f, 1271.00f, 2085.5f, 1285.5f);
            path.QuadTo(2071.00f, 1300.00f, 2050.00f, 1300.00f);
            path.LineTo(350.00f, 1300.00f);
            path.QuadTo(329.00f, 1300.00f, 314.5f, 1285.5f);
            path.QuadTo(300.00f, 1271.00f, 300.00f, 1250.00f);
            path.LineTo(300.00f, 950.00f);
            path.Close();
            path.MoveTo(300, 950);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws a bust silhouette as one closed outline that is mirror-symmetric about x = 1250:
        /// the sides at x 100 and 2400, the neck at 900 and 1600, and the head at 800 and 1700 pair
        /// up. A wide base runs from y 100 to the shoulders at y 579, the neck runs from y 952 to
        /// about 1328, and the rounded head reaches y 2300.
        /// </summary>
        public static void icon_user(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            path.MoveTo(100, 150);
            path.LineTo(100.00f, 385.00f);
            path.QuadTo(100.00f, 465.00f, 120.50f, 505.50f);
            path.QuadTo(141.00f, 546.00f, 200.00f, 579.00f);
            // A single long quadratic from (200, 579), through control (681, 857), to (900, 952)
            // forms the shoulder slope into the neck. The curve ending at (2300, 579) is its
            // mirror on the other side.
            path.QuadTo(681.00f, 857.00f, 900.00f, 952.00f);
            path.LineTo(900.00f, 1328.00f);
            path.QuadTo(800.00f, 1402.00f, 800.00f, 1552.00f);
            path.LineTo(800.00f, 1850.00f);
            path.QuadTo(800.00f, 1976.00f, 848.50f, 2076.00f);
            path.QuadTo(897.00f, 2176.00f, 1001.00f, 2238.00f);
            // (1250, 2300) is the highest point of the head and lies on the axis of symmetry.
            path.QuadTo(1105.00f, 2300.00f, 1250.00f, 2300.00f);
            path.QuadTo(1395.00f, 2300.00f, 1499.00f, 2238.00f);
            path.QuadTo(1603.00f, 2176.00f, 1651.50f, 2076.00f);
            path.QuadTo(1700.00f, 1976.00f, 1700.00f, 1850.00f);
            path.LineTo(1700.00f, 1552.00f);
            path.QuadTo(1700.00f, 1402.00f, 1600.00f, 1329.00f);
            path.LineTo(1600.00f, 952.00f);
            path.QuadTo(1786.00f, 876.00f, 2300.00f, 579.00f);
            path.QuadTo(2359.00f, 546.00f, 2379.50f, 505.50f);
            path.QuadTo(2400.00f, 465.00f, 2400.00f, 385.00f);
            path.LineTo(2400.00f, 150.00f);
            path.QuadTo(2400.00f, 129.00f, 2385.50f, 114.50f);
            path.QuadTo(2371.00f, 100.00f, 2350.00f, 100.00f);
            path.LineTo(150.00f, 100.00f);
            path.QuadTo(130.00f, 100.00f, 115.00f, 114.50f);
            path.QuadTo(100.00f, 129.00f, 100.00f, 150.00f);
            path.Close();
            path.MoveTo(100, 150);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws the bust of icon_user together with a separate plus-sign contour to its left, all
        /// in one Path so that one DrawPath renders both. The plus spans x -400..600 and y
        /// 800..1800, crossing at (100, 1300) with arms 200 thick. Part of it therefore lies at
        /// negative x, left of the canvas origin, unless the caller translates the canvas.
        /// </summary>
        public static void icon_user_add(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            // The plus contour turns in the same direction as the bust contour that follows. Under
            // Winding, any area the two share is counted twice and stays filled rather than
            // becoming a hole.
            path.MoveTo(-400, 1250);
            path.LineTo(-400.00f, 1350.00f);
            path.QuadTo(-400.00f, 1371.00f, -385.50f, 1385.50f);
            path.QuadTo(-371.00f, 1400.00f, -350.00f, 1400.00f);
            path.LineTo(0.00f, 1400.00f);
            path.LineTo(0.00f, 1750.00f);
            path.QuadTo(0.00f, 1771.00f, 14.50f, 1785.50f);
            path.QuadTo(29.00f, 1800.00f, 50.00f, 1800.00f);
            path.LineTo(150.00f, 1800.00f);
            path.QuadTo(171.00f, 1800.00f, 185.50f, 1785.50f);
            path.QuadTo(200.00f, 1771.00f, 200.00f, 1750.00f);
            path.LineTo(200.00f, 1400.00f);
            path.LineTo(550.00f, 1400.00f);
            path.QuadTo(571.00f, 1400.00f, 585.50f, 1385.50f);
            path.QuadTo(600.00f, 1371.00f, 600.00f, 1350.00f);
            path.LineTo(600.00f, 1250.00f);
            path.QuadTo(600.00f, 1229.00f, 585.50f, 1214.50f);
            path.QuadTo(571.00f, 1200.00f, 550.00f, 1200.00f);
            path.LineTo(200.00f, 1200.00f);
            path.LineTo(200.00f, 850.00f);
            path.QuadTo(200.00f, 829.00f, 185.50f, 814.50f);
            path.QuadTo(171.00f, 800.00f, 150.00f, 800.00f);
            path.LineTo(50.00f, 800.00f);
            path.QuadTo(29.00f, 800.00f, 14.50f, 814.50f);
            path.QuadTo(0.00f, 829.00f, 0.00f, 850.00f);
            path.LineTo(0.00f, 1200.00f);
            path.LineTo(-350.00f, 1200.00f);
            path.QuadTo(-371.00f, 1200.00f, -385.50f, 1214.50f);
            path.QuadTo(-400.00f, 1229.00f, -400.00f, 1250.00f);
            path.Close();
            path.MoveTo(-400, 1250);
            // This second contour repeats icon_user's outline point for point, so a change to the
            // bust shape has to be made in icon_user, icon_user_add and icon_user_remove to keep
            // them matching.
            path.MoveTo(100, 150);
            path.LineTo(100.00f, 385.00f);
            path.QuadTo(100.00f, 465.00f, 120.50f, 505.50f);
            path.QuadTo(141.00f, 546.00f, 200.00f, 579.00f);
            path.QuadTo(681.00f, 857.00f, 900.00f, 952.00f);
            path.LineTo(900.00f, 1328.00f);
            path.QuadTo(800.00f, 1402.00f, 800.00f, 1552.00f);
            path.LineTo(800.00f, 1850.00f);
            path.QuadTo(800.00f, 1976.00f, 848.50f, 2076.00f);
            path.QuadTo(897.00f, 2176.00f, 1001.00f, 2238.00f);
            path.QuadTo(1105.00f, 2300.00f, 1250.00f, 2300.00f);
            path.QuadTo(1395.00f, 2300.00f, 1499.00f, 2238.00f);
            path.QuadTo(1603.00f, 2176.00f, 1651.50f, 2076.00f);
            path.QuadTo(1700.00f, 1976.00f, 1700.00f, 1850.00f);
            path.LineTo(1700.00f, 1552.00f);
            path.QuadTo(1700.00f, 1402.00f, 1600.00f, 1329.00f);
            path.LineTo(1600.00f, 952.00f);
            path.QuadTo(1786.00f, 876.00f, 2300.00f, 579.00f);
            path.QuadTo(2359.00f, 546.00f, 2379.50f, 505.50f);
            path.QuadTo(2400.00f, 465.00f, 2400.00f, 385.00f);
            path.LineTo(2400.00f, 150.00f);
            path.QuadTo(2400.00f, 129.00f, 2385.50f, 114.50f);
            path.QuadTo(2371.00f, 100.00f, 2350.00f, 100.00f);
            path.LineTo(150.00f, 100.00f);
            path.QuadTo(130.00f, 100.00f, 115.00f, 114.50f);
            path.QuadTo(100.00f, 129.00f, 100.00f, 150.00f);
            path.Close();
            path.MoveTo(100, 150);
            // Fill type belongs to the whole Path, so this one call covers both contours.
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws the bust together with a minus bar over x -200..600, y 1200..1400, both as
        /// contours of one Path. The bar is centred on x = 200, whereas icon_user_add's plus
        /// crosses at x = 100. Both signs share the y 1200..1400 band.
        /// </summary>
        public static void icon_user_remove(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            // This bar turns in the opposite direction to the bust contour, which under Winding
            // would cut a hole wherever the two overlapped. They do not overlap: the bar stops at
            // x = 600, and the bust's left edge between y 1200 and 1400 lies at x 800 or beyond.
            // The bar therefore fills normally.
            path.MoveTo(-200, 1250);
            path.QuadTo(-200.00f, 1229.00f, -185.50f, 1214.50f);
            path.QuadTo(-171.00f, 1200.00f, -150.00f, 1200.00f);
            path.LineTo(550.00f, 1200.00f);
            path.QuadTo(571.00f, 1200.00f, 585.50f, 1214.50f);
            path.QuadTo(600.00f, 1229.00f, 600.00f, 1250.00f);
            path.LineTo(600.00f, 1350.00f);
            path.QuadTo(600.00f, 1371.00f, 585.50f, 1385.50f);
            path.QuadTo(571.00f, 1400.00f, 550.00f, 1400.00f);
            path.LineTo(-150.00f, 1400.00f);
            path.QuadTo(-171.00f, 1400.00f, -185.50f, 1385.50f);
            path.QuadTo(-200.00f, 1371.00f, -200.00f, 1350.00f);
            path.LineTo(-200.00f, 1250.00f);
            path.Close();
            path.MoveTo(-200, 1250);
            path.MoveTo(100, 150);
            path.LineTo(100.00f, 385.00f);
            path.QuadTo(100.00f, 465.00f, 120.50f, 505.50f);
            path.QuadTo(141.00f, 546.00f, 200.00f, 579.00f);
            path.QuadTo(681.00f, 857.00f, 900.00f, 952.00f);
            path.LineTo(900.00f, 1328.00f);
            path.QuadTo(800.00f, 1402.00f, 800.00f, 1552.00f);
            path.LineTo(800.00f, 1850.00f);
            path.QuadTo(800.00f, 1976.00f, 848.50f, 2076.00f);
            path.QuadTo(897.00f, 2176.00f, 1001.00f, 2238.00f);
            path.QuadTo(1105.00f, 2300.00f, 1250.00f, 2300.00f);
            path.QuadTo(1395.00f, 2300.00f, 1499.00f, 2238.00f);
            path.QuadTo(1603.00f, 2176.00f, 1651.50f, 2076.00f);
            path.QuadTo(1700.00f, 1976.00f, 1700.00f, 1850.00f);
            path.LineTo(1700.00f, 1552.00f);
            path.QuadTo(1700.00f, 1402.00f, 1600.00f, 1329.00f);
            path.LineTo(1600.00f, 952.00f);
            path.QuadTo(1786.00f, 876.00f, 2300.00f, 579.00f);
            path.QuadTo(2359.00f, 546.00f, 2379.50f, 505.50f);
            path.QuadTo(2400.00f, 465.00f, 2400.00f, 385.00f);
            path.LineTo(2400.00f, 150.00f);
            path.QuadTo(2400.00f, 129.00f, 2385.50f, 114.50f);
            path.QuadTo(2371.00f, 100.00f, 2350.00f, 100.00f);
            path.LineTo(150.00f, 100.00f);
            // This last corner uses control (129, 100) and end point (114.5, 114.5). icon_user and
            // icon_user_add use (130, 100) and (115, 114.5) here.
            path.QuadTo(129.00f, 100.00f, 114.50f, 114.50f);
            path.QuadTo(100.00f, 129.00f, 100.00f, 150.00f);
            path.Close();
            path.MoveTo(100, 150);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws a solid heart as one closed outline, symmetric about x = 1178, the middle of its
        /// 0..2356 width. The tip is at (1178, 125), the notch between the lobes is at (1178,
        /// 1969), and the lobes reach y ≈ 2278. The tip therefore has the smallest y, so on a
        /// canvas with the usual downward y axis and no flip it appears at the top.
        /// </summary>
        public static void icon_heart(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '


            var path = new Path();
            // The outline starts at the left edge (0, 1616), goes over the left lobe to the notch
            // and over the right lobe to (2356, 1616), then follows the right side down to the tip
            // and back up the left side. Controls mirror across the axis; for example, (0, 1719)
            // on the left pairs with (2356, 1719) on the right.
            path.MoveTo(0, 1616);
            path.QuadTo(0.00f, 1719.00f, 34.50f, 1817.50f);
            path.QuadTo(69.00f, 1916.00f, 128.00f, 1995.00f);
            path.QuadTo(187.00f, 2074.00f, 268.00f, 2135.50f);
            path.QuadTo(349.00f, 2197.00f, 439.50f, 2233.00f);
            path.QuadTo(530.00f, 2269.00f, 630.50f, 2273.50f);
            path.QuadTo(731.00f, 2278.00f, 826.00f, 2250.50f);
            path.QuadTo(921.00f, 2223.00f, 1013.50f, 2151.50f);
            path.QuadTo(1106.00f, 2080.00f, 1178.00f, 1969.00f);
            path.QuadTo(1255.00f, 2080.00f, 1350.00f, 2151.50f);
            path.QuadTo(1445.00f, 2223.00f, 1541.00f, 2250.50f);
            path.QuadTo(1637.00f, 2278.00f, 1736.50f, 2273.50f);
            path.QuadTo(1836.00f, 2269.00f, 1925.50f, 2233.00f);
            path.QuadTo(2015.00f, 2197.00f, 2094.50f, 2135.50f);
            path.QuadTo(2174.00f, 2074.00f, 2231.50f, 1995.00f);
            path.QuadTo(2289.00f, 1916.00f, 2322.50f, 1817.50f);
            path.QuadTo(2356.00f, 1719.00f, 2356.00f, 1616.00f);
            path.QuadTo(2356.00f, 1527.00f, 2318.00f, 1434.50f);
            path.QuadTo(2280.00f, 1342.00f, 2209.50f, 1249.50f);
            path.QuadTo(2139.00f, 1157.00f, 2050.50f, 1063.50f);
            path.QuadTo(1962.00f, 970.00f, 1850.50f, 861.50f);
            path.QuadTo(1739.00f, 753.00f, 1631.00f, 645.50f);
            path.QuadTo(1523.00f, 538.00f, 1400.00f, 399.00f);
            // The tip's two controls, (1277, 260) here and (1079, 260) on the next step, both sit
            // 99 units from x = 1178, so the point is symmetric.
            path.QuadTo(1277.00f, 260.00f, 1178.00f, 125.00f);
            path.QuadTo(1079.00f, 260.00f, 956.00f, 399.00f);
            path.QuadTo(833.00f, 538.00f, 725.00f, 645.50f);
            path.QuadTo(617.00f, 753.00f, 505.50f, 861.50f);
            path.QuadTo(394.00f, 970.00f, 305.50f, 1063.50f);
            path.QuadTo(217.00f, 1157.00f, 146.50f, 1249.50f);
            path.QuadTo(76.00f, 1342.00f, 38.00f, 1434.50f);
            path.QuadTo(0.00f, 1527.00f, 0.00f, 1616.00f);
            path.Close();
            path.MoveTo(0, 1616);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws a bin from six contours in one Path: a lid bar with a raised handle, the body,
        /// three upright slots and a small window in the handle. The lid and body turn one way,
        /// while the slots and window turn the other way, so under Winding the slots and window are
        /// cut out as holes. The body reaches y -200, so part of it lies above the origin on an
        /// untranslated canvas.
        /// </summary>
        public static void icon_bin(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            // The lid bar spans x 200..2200, y 2000..2200. Between x 800 and 1600 its outline
            // rises to y 2600 for the handle, whose outer corners are rounded at radius 200; for
            // example, from (800, 2400) via (800, 2482) and (859, 2541) to (1000, 2600).
            path.MoveTo(200, 2050);
            path.LineTo(200.00f, 2150.00f);
            path.QuadTo(200.00f, 2171.00f, 214.50f, 2185.50f);
            path.QuadTo(229.00f, 2200.00f, 250.00f, 2200.00f);
            path.LineTo(800.00f, 2200.00f);
            path.LineTo(800.00f, 2400.00f);
            path.QuadTo(800.00f, 2482.00f, 859.00f, 2541.00f);
            path.QuadTo(918.00f, 2600.00f, 1000.00f, 2600.00f);
            path.LineTo(1400.00f, 2600.00f);
            path.QuadTo(1482.00f, 2600.00f, 1541.00f, 2541.00f);
            path.QuadTo(1600.00f, 2482.00f, 1600.00f, 2400.00f);
            path.LineTo(1600.00f, 2200.00f);
            path.LineTo(2150.00f, 2200.00f);
            path.QuadTo(2171.00f, 2200.00f, 2185.50f, 2185.50f);
            path.QuadTo(2200.00f, 2171.00f, 2200.00f, 2150.00f);
            path.LineTo(2200.00f, 2050.00f);
            path.QuadTo(2200.00f, 2029.00f, 2185.50f, 2014.50f);
            path.QuadTo(2171.00f, 2000.00f, 2150.00f, 2000.00f);
            path.LineTo(250.00f, 2000.00f);
            path.QuadTo(229.00f, 2000.00f, 214.50f, 2014.50f);
            path.QuadTo(200.00f, 2029.00f, 200.00f, 2050.00f);
            path.Close();
            path.MoveTo(200, 2050);
            // The body spans x 300..2100 and y -200..1900. This leaves a 100-unit gap at y
            // 1900..2000 below the lid, so the two contours never overlap.
            path.MoveTo(300, -167);
            path.LineTo(300.00f, 1850.00f);
            path.QuadTo(300.00f, 1875.00f, 311.00f, 1887.50f);
            path.QuadTo(322.00f, 1900.00f, 350.00f, 1900.00f);
            path.LineTo(2030.00f, 1900.00f);
            path.QuadTo(2100.00f, 1900.00f, 2100.00f, 1859.00f);
            path.LineTo(2100.00f, -150.00f);
            path.QuadTo(2100.00f, -173.00f, 2080.00f, -186.50f);
            path.QuadTo(2060.00f, -200.00f, 2030.00f, -200.00f);
            path.LineTo(350.00f, -200.00f);
            path.QuadTo(333.00f, -200.00f, 320.50f, -192.00f);
            path.QuadTo(308.00f, -184.00f, 304.00f, -176.00f);
            path.Close();
            path.MoveTo(300, -167);
            // First slot: x 600..800, y 100..1600, with radius-50 corners. It turns opposite to
            // the body, so its points inside the body get a winding count of zero and show as a
            // gap. The other two slots, at x 1100..1300 and 1600..1800, repeat the same shape 500
            // units apart.
            path.MoveTo(600, 150);
            path.QuadTo(600.00f, 129.00f, 614.50f, 114.50f);
            path.QuadTo(629.00f, 100.00f, 650.00f, 100.00f);
            path.LineTo(750.00f, 100.00f);
            path.QuadTo(771.00f, 100.00f, 785.50f, 114.50f);
            path.QuadTo(800.00f, 129.00f, 800.00f, 150.00f);
            path.LineTo(800.00f, 1550.00f);
            path.QuadTo(800.00f, 1571.00f, 785.50f, 1585.50f);
            path.QuadTo(771.00f, 1600.00f, 750.00f, 1600.00f);
            path.LineTo(650.00f, 1600.00f);
            path.QuadTo(629.00f, 1600.00f, 614.50f, 1585.50f);
            path.QuadTo(600.00f, 1571.00f, 600.00f, 1550.00f);
            path.LineTo(600.00f, 150.00f);
            path.Close();
            path.MoveTo(600, 150);
            // The handle window spans x 1000..1400, y 2200..2400 and uses straight lines only. It
            // lies inside the handle outline and turns opposite to it, so it stays open, leaving a
            // 200-unit band of handle on its left, right and top.
            path.MoveTo(1000, 2200);
            path.LineTo(1400.00f, 2200.00f);
            path.LineTo(1400.00f, 2400.00f);
            path.LineTo(1000.00f, 2400.00f);
            path.LineTo(1000.00f, 2200.00f);
            path.Close();
            path.MoveTo(1000, 2200);
            path.MoveTo(1100, 150);
            path.QuadTo(1100.00f, 129.00f, 1114.50f, 114.50f);
            path.QuadTo(1129.00f, 100.00f, 1150.00f, 100.00f);
            path.LineTo(1250.00f, 100.00f);
            path.QuadTo(1271.00f, 100.00f, 1285.50f, 114.50f);
            path.QuadTo(1300.00f, 129.00f, 1300.00f, 150.00f);
            path.LineTo(1300.00f, 1550.00f);
            path.QuadTo(1300.00f, 1571.00f, 1285.50f, 1585.50f);
            path.QuadTo(1271.00f, 1600.00f, 1250.00f, 1600.00f);
            path.LineTo(1150.00f, 1600.00f);
            path.QuadTo(1129.00f, 1600.00f, 1114.50f, 1585.50f);
            path.QuadTo(1100.00f, 1571.00f, 1100.00f, 1550.00f);
            path.LineTo(1100.00f, 150.00f);
            path.Close();
            path.MoveTo(1100, 150);
            path.MoveTo(1600, 150);
            path.QuadTo(1600.00f, 129.00f, 1614.50f, 114.50f);
            path.QuadTo(1629.00f, 100.00f, 1650.00f, 100.00f);
            path.LineTo(1750.00f, 100.00f);
            path.QuadTo(1771.00f, 100.00f, 1785.50f, 114.50f);
            path.QuadTo(1800.00f, 129.00f, 1800.00f, 150.00f);
            path.LineTo(1800.00f, 1550.00f);
            path.QuadTo(1800.00f, 1571.00f, 1785.50f, 1585.50f);
            path.QuadTo(1771.00f, 1600.00f, 1750.00f, 1600.00f);
            path.LineTo(1650.00f, 1600.00f);
            path.QuadTo(1629.00f, 1600.00f, 1614.50f, 1585.50f);
            path.QuadTo(1600.00f, 1571.00f, 1600.00f, 1550.00f);
            path.LineTo(1600.00f, 150.00f);
            path.Close();
            path.MoveTo(1600, 150);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws two beamed notes as a single closed outline, so nothing in the shape is hollow. It
        /// has an oval head around x 92..900 with a stem along x 700..900, a second head around x
        /// 1392..2200 with a stem along x 2000..2200, and a slanted beam joining the stem tops. The
        /// left head dips to about y -19, just past the origin.
        /// </summary>
        public static void icon_notes(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            path.MoveTo(128, 170);
            path.QuadTo(151.00f, 97.00f, 223.00f, 48.50f);
            path.QuadTo(295.00f, 0.00f, 390.50f, -9.50f);
            path.QuadTo(486.00f, -19.00f, 595.00f, 13.00f);
            path.QuadTo(724.00f, 55.00f, 809.50f, 138.50f);
            path.QuadTo(895.00f, 222.00f, 900.00f, 300.00f);
            path.LineTo(900.00f, 1574.00f);
            // (900, 1574) to (2000, 1867) is the beam's lower edge, rising 293 over 1100 units,
            // about 0.27 per unit. The upper edge, from (748, 2029) to (2152, 2398), rises 369
            // over 1404, about 0.26, so the beam is close to evenly thick.
            path.LineTo(2000.00f, 1867.00f);
            // The right stem's inner side drops from the beam to (2000, 887). There the curves of
            // the right head begin, and they return up the outer side at x 2200.
            path.LineTo(2000.00f, 887.00f);
            path.QuadTo(1881.00f, 916.00f, 1723.00f, 865.00f);
            path.QuadTo(1566.00f, 814.00f, 1479.00f, 696.50f);
            path.QuadTo(1392.00f, 579.00f, 1428.00f, 469.00f);
            path.QuadTo(1464.00f, 358.00f, 1600.00f, 311.00f);
            path.QuadTo(1736.00f, 264.00f, 1895.00f, 313.00f);
            path.QuadTo(2024.00f, 354.00f, 2109.50f, 438.00f);
            path.QuadTo(2195.00f, 522.00f, 2200.00f, 600.00f);
            path.LineTo(2200.00f, 2362.00f);
            path.QuadTo(2200.00f, 2382.00f, 2185.50f, 2393.00f);
            path.QuadTo(2171.00f, 2404.00f, 2152.00f, 2398.00f);
            path.LineTo(748.00f, 2029.00f);
            path.QuadTo(728.00f, 2024.00f, 714.00f, 2005.00f);
            path.QuadTo(700.00f, 1986.00f, 700.00f, 1965.00f);
            path.LineTo(700.00f, 588.00f);
            path.QuadTo(582.00f, 617.00f, 423.00f, 565.00f);
            path.QuadTo(266.00f, 514.00f, 179.00f, 396.50f);
            path.QuadTo(92.00f, 279.00f, 128.00f, 170.00f);
            path.Close();
            path.MoveTo(128, 170);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws a single note as one closed outline. It has an oval head around x 332..1003, y
        /// -10..715, a stem over x 1004..1300 up to y 2400 with rounded top corners, and a flag
        /// that leaves the stem at y 2284, swings out to about x 2010, and rejoins the stem at y
        /// 1826.
        /// </summary>
        public static void icon_note(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            path.MoveTo(360, 200);
            path.QuadTo(332.00f, 287.00f, 370.00f, 381.50f);
            path.QuadTo(408.00f, 476.00f, 501.00f, 553.50f);
            path.QuadTo(594.00f, 631.00f, 720.00f, 672.00f);
            path.QuadTo(854.00f, 715.00f, 1003.00f, 692.00f);
            path.LineTo(1004.00f, 2339.00f);
            path.QuadTo(1004.00f, 2364.00f, 1022.00f, 2382.00f);
            path.QuadTo(1040.00f, 2400.00f, 1065.00f, 2400.00f);
            path.LineTo(1239.00f, 2400.00f);
            path.QuadTo(1264.00f, 2400.00f, 1282.00f, 2382.00f);
            path.QuadTo(1300.00f, 2364.00f, 1300.00f, 2339.00f);
            path.LineTo(1300.00f, 2284.00f);
            // The flag's outer edge starts here. The curves run outward and toward smaller y down
            // to a lowest point near (1677, 1240), then turn back along the inner edge, which ends
            // on the stem at (1300, 1826).
            path.QuadTo(1344.00f, 2262.00f, 1439.00f, 2224.50f);
            path.QuadTo(1534.00f, 2187.00f, 1610.50f, 2153.50f);
            path.QuadTo(1687.00f, 2120.00f, 1770.00f, 2072.50f);
            path.QuadTo(1853.00f, 2025.00f, 1909.50f, 1961.00f);
            path.QuadTo(1966.00f, 1897.00f, 1985.00f, 1821.00f);
            path.QuadTo(2010.00f, 1725.00f, 1996.00f, 1640.50f);
            path.QuadTo(1982.00f, 1556.00f, 1950.50f, 1489.50f);
            path.QuadTo(1919.00f, 1423.00f, 1872.50f, 1371.00f);
            path.QuadTo(1826.00f, 1319.00f, 1787.00f, 1289.00f);
            path.QuadTo(1748.00f, 1259.00f, 1719.00f, 1247.00f);
            // This small hook, through (1677, 1240.5) and (1687, 1264), is the flag's far end,
            // where the outline turns from the outer edge to the inner edge.
            path.QuadTo(1681.00f, 1233.00f, 1677.00f, 1240.50f);
            path.QuadTo(1673.00f, 1248.00f, 1687.00f, 1264.00f);
            path.LineTo(1701.00f, 1281.00f);
            path.QuadTo(1707.00f, 1290.00f, 1716.00f, 1305.00f);
            path.QuadTo(1725.00f, 1320.00f, 1744.00f, 1365.00f);
            path.QuadTo(1763.00f, 1410.00f, 1772.00f, 1453.50f);
            path.QuadTo(1781.00f, 1497.00f, 1775.50f, 1554.50f);
            path.QuadTo(1770.00f, 1612.00f, 1742.00f, 1659.00f);
            path.QuadTo(1715.00f, 1704.00f, 1653.00f, 1732.50f);
            path.QuadTo(1591.00f, 1761.00f, 1529.50f, 1770.00f);
            path.QuadTo(1468.00f, 1779.00f, 1399.50f, 1793.50f);
            path.QuadTo(1331.00f, 1808.00f, 1300.00f, 1826.00f);
            // Back on the stem's right side, the outline runs along x = 1300 to about y 400, then
            // curves around the head back to the start point (360, 200).
            path.LineTo(1300.00f, 411.00f);
            path.QuadTo(1300.00f, 409.00f, 1299.00f, 405.50f);
            path.QuadTo(1298.00f, 402.00f, 1298.00f, 400.00f);
            path.QuadTo(1286.00f, 286.00f, 1184.50f, 182.50f);
            path.QuadTo(1083.00f, 79.00f, 928.00f, 29.00f);
            path.QuadTo(796.00f, -10.00f, 680.00f, -3.00f);
            path.QuadTo(564.00f, 4.00f, 476.50f, 58.00f);
            path.QuadTo(389.00f, 112.00f, 360.00f, 200.00f);
            path.Close();
            path.MoveTo(360, 200);
            path.SetFillType(Path.FillType.Winding);

            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws a hollow heart from two contours. The outer contour is icon_heart's outline
        /// shifted 22 units right (x 22..2378, with tip and notch on x = 1200), and a smaller
        /// contour inside it forms the hole. The remaining ring is 250 wide at each side (22 to 272
        /// on the left, 2128 to 2378 on the right) and about 401 deep at the tip (y 125 to 526).
        /// </summary>
        public static void icon_heart_empty2(Canvas c, Paint paint)
        {
            // Assigning Path Write 'Path' which builds the shape. Telling the canvas to draw path
            //using '(drawpath (path,paint)) '

            var path = new Path();
            path.MoveTo(22, 1616);
            path.QuadTo(22.00f, 1719.00f, 56.50f, 1817.50f);
            path.QuadTo(91.00f, 1916.00f, 150.00f, 1995.00f);
            path.QuadTo(209.00f, 2074.00f, 290.00f, 2135.50f);
            path.QuadTo(371.00f, 2197.00f, 461.50f, 2233.00f);
            path.QuadTo(552.00f, 2269.00f, 652.50f, 2273.50f);
            path.QuadTo(753.00f, 2278.00f, 848.00f, 2250.50f);
            path.QuadTo(943.00f, 2223.00f, 1035.50f, 2151.50f);
            path.QuadTo(1128.00f, 2080.00f, 1200.00f, 1969.00f);
            path.QuadTo(1277.00f, 2080.00f, 1372.00f, 2151.50f);
            path.QuadTo(1467.00f, 2223.00f, 1563.00f, 2250.50f);
            path.QuadTo(1659.00f, 2278.00f, 1758.50f, 2273.50f);
            path.QuadTo(1858.00f, 2269.00f, 1947.50f, 2233.00f);
            path.QuadTo(2037.00f, 2197.00f, 2116.50f, 2135.50f);
            path.QuadTo(2196.00f, 2074.00f, 2253.50f, 1995.00f);
            path.QuadTo(2311.00f, 1916.00f, 2344.50f, 1817.50f);
            path.QuadTo(2378.00f, 1719.00f, 2378.00f, 1616.00f);
            path.QuadTo(2378.00f, 1527.00f, 2340.00f, 1434.50f);
            path.QuadTo(2302.00f, 1342.00f, 2231.50f, 1249.50f);
            path.QuadTo(2161.00f, 1157.00f, 2072.50f, 1063.50f);
            path.QuadTo(1984.00f, 970.00f, 1872.50f, 861.50f);
            path.QuadTo(1761.00f, 753.00f, 1653.00f, 645.50f);
            path.QuadTo(1545.00f, 538.00f, 1422.00f, 399.00f);
            path.QuadTo(1299.00f, 260.00f, 1200.00f, 125.00f);
            path.QuadTo(1101.00f, 260.00f, 978.00f, 399.00f);
            path.QuadTo(855.00f, 538.00f, 747.00f, 645.50f);
            path.QuadTo(639.00f, 753.00f, 527.50f, 861.50f);
            path.QuadTo(416.00f, 970.00f, 327.50f, 1063.50f);
            path.QuadTo(239.00f, 1157.00f, 168.50f, 1249.50f);
            path.QuadTo(98.00f, 1342.00f, 60.00f, 1434.50f);
            path.QuadTo(22.00f, 1527.00f, 22.00f, 1616.00f);
            path.Close();
            path.MoveTo(22, 1616);
            // The inner contour's first steps head toward smaller y, while the outer contour's
            // head toward larger y, so the two turn in opposite directions. Under Winding, points
            // inside the inner contour get a count of zero and stay unfilled. Reversing either
            // contour's point order would fill the heart solid.
            path.MoveTo(272, 1616);
            path.QuadTo(272.00f, 1571.00f, 299.50f, 1513.50f);
            path.QuadTo(327.00f, 1456.00f, 362.00f, 1406.50f);
            path.QuadTo(397.00f, 1357.00f, 471.00f, 1276.50f);
            path.QuadTo(545.00f, 1196.00f, 595.00f, 1146.00f);
            path.QuadTo(645.00f, 1096.00f, 745.00f, 998.00f);
            // (1200, 526) is the inner tip, on the same axis x = 1200 as the outer contour's tip.
            path.QuadTo(1032.00f, 719.00f, 1200.00f, 526.00f);
            path.QuadTo(1349.00f, 698.00f, 1657.00f, 1001.00f);
            path.QuadTo(1727.00f, 1069.00f, 1764.00f, 1106.00f);
            path.QuadTo(1801.00f, 1143.00f, 1859.50f, 1203.00f);
            path.QuadTo(1918.00f, 1263.00f, 1949.50f, 1299.50f);
            path.QuadTo(1981.00f, 1336.00f, 2021.00f, 1386.00f);
            path.QuadTo(2061.00f, 1436.00f, 2080.50f, 1471.50f);
            path.QuadTo(2100.00f, 1507.00f, 2114.00f, 1545.50f);
            path.QuadTo(2128.00f, 1584.00f, 2128.00f, 1616.00f);
            path.QuadTo(2128.00f, 1701.00f, 2092.00f, 1778.00f);
            path.QuadTo(2056.00f, 1855.00f, 1998.50f, 1908.00f);
            path.QuadTo(1941.00f, 1961.00f, 1869.50f, 1992.50f);
            path.QuadTo(1798.00f, 2024.00f, 1727.00f, 2024.00f);
            path.QuadTo(1542.00f, 2024.00f, 1406.00f, 1826.00f);
            // The inner notch comes down to (1194, 1521) by two straight LineTo steps, well short
            // of the outer notch at y 1969. This leaves a band about 448 units deep between the
            // lobes.
            path.LineTo(1194.00f, 1521.00f);
            path.LineTo(991.00f, 1832.00f);
            path.QuadTo(865.00f, 2024.00f, 684.00f, 2024.00f);
            path.QuadTo(611.00f, 2024.00f, 537.50f, 1992.50f);
            path.QuadTo(464.00f, 1961.00f, 405.00f, 1908.00f);
            path.QuadTo(346.00f, 1855.00f, 309.00f, 1778.00f);
            path.QuadTo(272.00f, 1701.00f, 272.00f, 1616.00f);
            path.Close();
            path.MoveTo(272, 1616);
            path.SetFillType(Path.FillType.Winding);

            // The hole shows only when the paint fills. A stroke-style paint draws both contours
            // as lines.
            c.DrawPath(path, paint);
            path.Dispose();
        }
    }
}
