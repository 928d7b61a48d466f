/*
 * Draws fixed vector icons onto a Canvas and Paint that the caller supplies, with one static
 * method per icon. Each method builds a new Android Path from hard-coded contours made of straight
 * LineTo edges and quadratic QuadTo curves. It then sets the Winding fill rule, draws the path
 * once and disposes it, so nothing is kept between calls and the methods can be called in any
 * order. Coordinates are raw numbers, mostly inside a 0 to 2400 square, though some shapes go a
 * little below zero or past 2400. No transform is applied here, so any scaling or offset needed to
 * fit a view must already be set on the canvas. Holes come from inner contours wound in the
 * opposite direction to the contour around them.
 */
using Android.Graphics;

namespace Zendelix.Graphics
{
    public partial class Elements
    {
        /// <summary>
        /// Draws the sampler icon as seven contours in one path. Its coordinates reach from about x
        /// = -101 on the left edge of the first bar to about x = 2566 on the sixth contour, which
        /// is wider than the other icons here.
        /// </summary>
        public static void icon_sampler(Canvas c, Paint paint)
        {
            var path = new Android.Graphics.Path();

            // The first contour is a bar with rounded corners, spanning roughly x -101 to 2103 and
            // y 99 to 800. It runs down the left side, right along the bottom and back left along
            // the top, which is counter-clockwise on screen. The circle drawn later relies on this
            // direction to show as a hole.
            path.MoveTo(-101, 653.5f);
            path.QuadTo(-101, 666, -99.5f, 688);
            path.QuadTo(-98, 710, -94, 723);
            path.QuadTo(-90, 736, -82.5f, 752.5f);
            path.QuadTo(-75, 769, -64, 778);
            path.QuadTo(-53, 787, -36, 793.5f);
            path.QuadTo(-19, 800, 3, 800);
            path.LineTo(140, 800);
            path.LineTo(825, 800);
            path.LineTo(2000, 800);
            path.QuadTo(2029, 800, 2049.5f, 788);
            path.QuadTo(2070, 776, 2079.5f, 762);
            path.QuadTo(2089, 748, 2094, 719.5f);
            path.QuadTo(2099, 691, 2099.5f, 675.5f);
            path.QuadTo(2100, 660, 2100, 628);
            path.LineTo(2100, 612);
            path.LineTo(2100, 315);
            path.QuadTo(2100, 306, 2101.5f, 272.5f);
            path.QuadTo(2103, 239, 2101.5f, 222.5f);
            path.QuadTo(2100, 206, 2095.5f, 180);
            path.QuadTo(2091, 154, 2078, 137);
            path.QuadTo(2065, 120, 2044, 110);
            path.QuadTo(2022, 99, 1983, 99);
            path.LineTo(1949, 100);
            path.LineTo(554, 100);
            path.LineTo(26, 100);
            path.LineTo(7, 100);
            path.QuadTo(-6, 100, -12, 101);
            path.QuadTo(-58, 106, -79, 140.5f);
            path.QuadTo(-100, 175, -100, 224);
            path.LineTo(-100, 585);
            path.QuadTo(-100, 594, -100.5f, 617.5f);
            path.QuadTo(-101, 641, -101, 653.5f);
            path.Close();

            path.MoveTo(-101, 653.5f);

            // The second contour has a curved lower-left side, rising through the quads to a peak
            // near (438,1746). A straight run back along y = 900 closes its top. It lies wholly
            // below the bar, so its winding direction does not interact with the bar.
            path.MoveTo(52, 1225);
            path.QuadTo(52, 1239, 53, 1249);
            path.QuadTo(54, 1259, 60.5f, 1275);
            path.QuadTo(67, 1291, 71, 1299.5f);
            path.QuadTo(75, 1308, 86, 1324.5f);
            path.QuadTo(97, 1341, 101.5f, 1347.5f);
            path.QuadTo(106, 1354, 118, 1370.5f);
            path.QuadTo(130, 1387, 133, 1391);
            path.QuadTo(242, 1542, 324, 1653);
            path.QuadTo(326, 1656, 341.5f, 1677.5f);
            path.QuadTo(357, 1699, 365, 1709);
            path.QuadTo(392, 1746, 438, 1746);
            path.QuadTo(475, 1746, 507, 1722);
            path.LineTo(618, 1641);
            path.LineTo(1624, 900);
            path.LineTo(1098, 900);
            path.LineTo(574, 900);
            path.LineTo(471, 900);
            path.QuadTo(469, 900, 458.5f, 899);
            path.QuadTo(448, 898, 442, 898);
            path.QuadTo(432, 898, 430, 900);
            path.QuadTo(399, 923, 339, 969);
            path.LineTo(95, 1155);
            path.QuadTo(81, 1165, 72, 1177);
            path.QuadTo(63, 1189, 57.5f, 1200);
            path.QuadTo(52, 1211, 52, 1225);
            path.Close();

            path.MoveTo(52, 1225);

            // The third contour is a long diagonal shape from the rounded foot near (1401,2261) up
            // to the point at (1934,862). Its right edge includes the short LineTo steps around
            // (1595,1109) and (1606,1101), which the small wedge contour further down starts from.
            path.MoveTo(828, 2007);
            path.QuadTo(829, 2026, 834, 2046.5f);
            path.QuadTo(839, 2067, 855, 2081.5f);
            path.QuadTo(871, 2096, 897, 2104);
            path.QuadTo(956, 2123, 1065, 2159.5f);
            path.QuadTo(1174, 2196, 1208, 2207);
            path.QuadTo(1216, 2209, 1260.5f, 2226);
            path.QuadTo(1305, 2243, 1338.5f, 2252);
            path.QuadTo(1372, 2261, 1401, 2261);
            path.QuadTo(1473, 2261, 1494, 2196);
            path.QuadTo(1526, 2100, 1541, 2053);
            path.LineTo(1934, 862);
            path.QuadTo(1836, 934, 1787, 969);
            path.LineTo(1788, 968);
            path.LineTo(1595, 1109);
            path.LineTo(1606, 1101);
            path.QuadTo(1178, 1411, 964, 1567);
            path.LineTo(877, 1834);
            path.QuadTo(873, 1845, 862.5f, 1872);
            path.QuadTo(852, 1899, 846.5f, 1916.5f);
            path.QuadTo(841, 1934, 834, 1961);
            path.QuadTo(827, 1988, 828, 2007);
            path.Close();

            path.MoveTo(828, 2007);

            // This circle is centred on (1750,450) with radius 150. Eight quads step through its
            // compass points, for example (1600,450) to (1750,300) through the controls at
            // (1600,388) and (1688,300). It runs clockwise, against the bar around it, so under
            // the Winding rule its area sums to zero and shows as a round hole in the bar.
            path.MoveTo(1600, 450);
            path.QuadTo(1600, 388, 1644, 344);
            path.QuadTo(1688, 300, 1750, 300);
            path.QuadTo(1812, 300, 1856, 344);
            path.QuadTo(1900, 388, 1900, 450);
            path.QuadTo(1900, 512, 1856, 556);
            path.QuadTo(1812, 600, 1750, 600);
            path.QuadTo(1688, 600, 1644, 556);
            path.QuadTo(1600, 512, 1600, 450);
            path.Close();

            path.MoveTo(1600, 450);

            // A thin wedge of about 30 by 22 units that starts at (1606,1101), the same point the
            // third contour passes through, and fills the small gap beside that contour's edge.
            path.MoveTo(1606, 1101);
            path.LineTo(1636, 1079);
            path.QuadTo(1631, 1083, 1621, 1090.5f);
            path.QuadTo(1611, 1098, 1606, 1101);
            path.Close();

            path.MoveTo(1606, 1101);

            // The sixth contour is a tall shape whose top reaches (2139,653) through a long quad.
            // Its foot runs along the rounded lower end near (1987,2265) and (2538,2089).
            path.MoveTo(1768, 1794);
            path.QuadTo(1793, 1872, 1812, 1933);
            path.LineTo(1872, 2122);
            path.QuadTo(1875, 2130, 1880.5f, 2150.5f);
            path.QuadTo(1886, 2171, 1890, 2183);
            path.QuadTo(1894, 2195, 1902, 2210.5f);
            path.QuadTo(1910, 2226, 1919, 2236);
            path.QuadTo(1947, 2265, 1987, 2265);
            path.QuadTo(2017, 2265, 2057, 2251);
            path.QuadTo(2149, 2223, 2221, 2199);
            path.LineTo(2498, 2111);
            path.QuadTo(2523, 2103, 2538.5f, 2089);
            path.QuadTo(2554, 2075, 2559, 2055);
            path.QuadTo(2564, 2035, 2565, 2016);
            path.QuadTo(2566, 1997, 2559.5f, 1971);
            path.QuadTo(2553, 1945, 2547.5f, 1927.5f);
            path.QuadTo(2542, 1910, 2532, 1884);
            path.QuadTo(2522, 1858, 2519, 1847);
            path.QuadTo(2393, 1449, 2139, 653);
            path.QuadTo(1989, 1112, 1798, 1689);
            path.QuadTo(1796, 1694, 1785, 1719);
            path.QuadTo(1774, 1744, 1769, 1763);
            path.QuadTo(1764, 1782, 1768, 1794);
            path.Close();

            path.MoveTo(1768, 1794);

            path.MoveTo(1788, 968);
            path.LineTo(1795, 963);

            path.Close();

            path.MoveTo(1788, 968);

            // Winding counts how many times the contours circle each point, counted with their
            // direction. A point covered by a counter-clockwise contour and a clockwise one inside
            // it counts zero and is left unpainted. This only matters when the paint fills; with a
            // stroke style every contour edge is drawn regardless of this rule.
            path.SetFillType(Android.Graphics.Path.FillType.Winding);
            // The paint's colour, style and antialiasing all come from the caller; this method
            // only supplies the geometry.
            c.DrawPath(path, paint);
            // Dispose releases the native path right after the single draw. The path is a local
            // that is not returned, so nothing else can use it afterwards.
            path.Dispose();
        }

        /// <summary>
        /// Draws the podium icon entirely from straight edges. It has a large outer block, a
        /// separate band along that block's right and lower sides, and three stepped outlines cut
        /// out of the block.
        /// </summary>
        public static void icon_podium2(Canvas c, Paint paint)
        {
            var path = new Android.Graphics.Path();

            // The outer block runs down the left edge from (0,200), steps out around y 1300 to
            // 1800 and returns along the top at y = 200. Its shoelace sum in these y-down
            // coordinates is negative (about -5,465,000), which means counter-clockwise on screen.
            // The cut-outs below are wound the other way.
            path.MoveTo(0, 200);
            path.LineTo(0, 1300);
            path.LineTo(700, 1300);
            path.LineTo(700, 1400);
            path.LineTo(50, 1400);
            path.LineTo(400, 1700);
            path.LineTo(700, 1700);
            path.LineTo(700, 1800);
            path.LineTo(1500, 1800);
            path.LineTo(1500, 1100);
            path.LineTo(2100, 1100);
            path.LineTo(2100, 200);
            path.LineTo(0, 200);
            path.Close();

            path.MoveTo(0, 200);

            // A stepped outline inside the block, made of a top bar from x 300 to 700 at y 500 to
            // 600, a diagonal staircase of 100-unit squares, and a bottom bar at y 1000 to 1100.
            // The path goes out along one side of the staircase and back along the other. Every
            // piece it encloses is clockwise, so under Winding each one sums to zero with the
            // block and shows as a hole.
            path.MoveTo(300, 500);
            path.LineTo(700, 500);
            path.LineTo(700, 600);
            path.LineTo(400, 600);
            path.LineTo(400, 700);
            path.LineTo(500, 700);
            path.LineTo(500, 800);
            path.LineTo(600, 800);
            path.LineTo(600, 900);
            path.LineTo(700, 900);
            path.LineTo(700, 1000);
            path.LineTo(600, 1100);
            path.LineTo(300, 1100);
            path.LineTo(300, 1000);
            path.LineTo(500, 1000);
            path.LineTo(600, 900);
            path.LineTo(500, 900);
            path.LineTo(500, 800);
            path.LineTo(400, 800);
            path.LineTo(400, 700);
            path.LineTo(300, 700);
            path.LineTo(300, 500);
            path.Close();

            path.MoveTo(300, 500);

            // This band lies outside the outer block and never overlaps it, so its direction has
            // no effect. It follows the block's right and lower edges about 100 units away. Its
            // diagonal ends, (750,1900) to (1050,2200) and (2200,250) to (2500,550), give it a
            // slanted, offset look.
            path.MoveTo(750, 1900);
            path.LineTo(1050, 2200);
            path.LineTo(1900, 2200);
            path.LineTo(1900, 1500);
            path.LineTo(2500, 1500);
            path.LineTo(2500, 550);
            path.LineTo(2200, 250);
            path.LineTo(2200, 1200);
            path.LineTo(1600, 1200);
            path.LineTo(1600, 1900);
            path.LineTo(750, 1900);
            path.Close();

            path.MoveTo(750, 1900);

            // A narrow shape from x 1000 to 1200 and y 1000 to 1600 inside the block. Its shoelace
            // sum is +140,000, which is clockwise on screen and opposite to the block, so it is
            // cut out. Reversing its point order would make it count 2 with the block, and it
            // would fill solid.
            path.MoveTo(1000, 1500);
            path.LineTo(1100, 1500);
            path.LineTo(1100, 1000);
            path.LineTo(1200, 1000);
            path.LineTo(1200, 1600);
            path.LineTo(1000, 1600);
            path.LineTo(1000, 1500);
            path.Close();

            path.MoveTo(1000, 1500);

            // A second stepped outline in the block's upper right, spanning x 1500 to 1900 and y
            // 300 to 900. It starts with a rightward top edge and so is clockwise, which cuts it
            // out just like the other two.
            path.MoveTo(1500, 300);
            path.LineTo(1800, 300);
            path.LineTo(1900, 400);
            path.LineTo(1900, 600);
            path.LineTo(1800, 600);
            path.LineTo(1800, 700);
            path.LineTo(1900, 700);
            path.LineTo(1900, 800);
            path.LineTo(1800, 900);
            path.LineTo(1500, 900);
            path.LineTo(1500, 800);
            path.LineTo(1700, 800);
            path.LineTo(1800, 700);
            path.LineTo(1500, 700);
            path.LineTo(1500, 600);
            path.LineTo(1800, 600);
            path.LineTo(1800, 500);
            path.LineTo(1700, 400);
            path.LineTo(1500, 400);
            path.LineTo(1500, 300);
            path.Close();

            path.MoveTo(1500, 300);

            // With a fill paint, the three clockwise outlines show as holes in the block. The band
            // is drawn as a separate solid piece.
            path.SetFillType(Android.Graphics.Path.FillType.Winding);
            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws the globe icon as a filled disc, a large irregular cut-out and one small filled
        /// shape inside that cut-out.
        /// </summary>
        public static void icon_globe2(Canvas c, Paint paint)
        {
            var path = new Android.Graphics.Path();

            // Twenty-four quads approximate a circle centred on (1200,1200) with radius 1158, so
            // it spans 42 to 2358 on both axes. The end points sit every 15 degrees; for example
            // (2316.5,1508) is about 1158·cos 15° to the right of and 1158·sin 15° below the
            // centre. The path goes down the left side first, which is counter-clockwise on
            // screen.
            path.MoveTo(42, 1200);
            path.QuadTo(42, 1358, 83.5f, 1508);
            path.QuadTo(125, 1658, 199.5f, 1785);
            path.QuadTo(274, 1912, 381, 2019);
            path.QuadTo(488, 2126, 615, 2200.5f);
            path.QuadTo(742, 2275, 892, 2316.5f);
            path.QuadTo(1042, 2358, 1200, 2358);
            path.QuadTo(1358, 2358, 1508, 2316.5f);
            path.QuadTo(1658, 2275, 1785, 2200.5f);
            path.QuadTo(1912, 2126, 2019, 2019);
            path.QuadTo(2126, 1912, 2200.5f, 1785);
            path.QuadTo(2275, 1658, 2316.5f, 1508);
            path.QuadTo(2358, 1358, 2358, 1200);
            path.QuadTo(2358, 1042, 2316.5f, 892);
            path.QuadTo(2275, 742, 2200.5f, 615);
            path.QuadTo(2126, 488, 2019, 381);
            path.QuadTo(1912, 274, 1785, 199.5f);
            path.QuadTo(1658, 125, 1508, 83.5f);
            path.QuadTo(1358, 42, 1200, 42);
            path.QuadTo(1042, 42, 892, 83.5f);
            path.QuadTo(742, 125, 615, 199.5f);
            path.QuadTo(488, 274, 381, 381);
            path.QuadTo(274, 488, 199.5f, 615);
            path.QuadTo(125, 742, 83.5f, 892);
            path.QuadTo(42, 1042, 42, 1200);
            path.Close();

            path.MoveTo(42, 1200);

            // This long irregular contour climbs the left side from (492,1477) to (1389,200), runs
            // around the right, bottom and lower-left edges near the rim, and returns to its
            // start. Overall it runs clockwise, against the disc, so the area it encloses counts
            // zero under Winding and shows as the unpainted background.
            path.MoveTo(492, 1477);
            path.QuadTo(490, 1453, 495, 1431.5f);
            path.QuadTo(500, 1410, 513.5f, 1378.5f);
            path.QuadTo(527, 1347, 531, 1336);
            path.QuadTo(540, 1310, 543, 1275.5f);
            path.QuadTo(546, 1241, 553.5f, 1216);
            path.QuadTo(561, 1191, 585, 1167);
            path.QuadTo(620, 1132, 635.5f, 1114);
            path.QuadTo(651, 1096, 665.5f, 1062);
            path.QuadTo(680, 1028, 677, 991);
            path.QuadTo(694, 973, 712.5f, 957);
            path.QuadTo(731, 941, 755, 926.5f);
            path.QuadTo(779, 912, 795.5f, 902.5f);
            path.QuadTo(812, 893, 843, 879.5f);
            path.QuadTo(874, 866, 887, 860.5f);
            path.QuadTo(900, 855, 936, 841.5f);
            path.QuadTo(972, 828, 981, 824);
            path.QuadTo(1049, 796, 1082, 780);
            path.QuadTo(1104, 741, 1136, 716);
            path.QuadTo(1202, 662, 1289, 675);
            path.QuadTo(1300, 652, 1289, 621.5f);
            path.QuadTo(1278, 591, 1260, 567);
            path.QuadTo(1242, 543, 1228, 510);
            path.QuadTo(1214, 477, 1218, 449);
            path.QuadTo(1240, 415, 1253, 397);
            path.QuadTo(1266, 379, 1289, 352.5f);
            path.QuadTo(1312, 326, 1337.5f, 310.5f);
            path.QuadTo(1363, 295, 1393, 289);
            path.QuadTo(1392, 278, 1387.5f, 266);
            path.QuadTo(1383, 254, 1379, 246);
            path.QuadTo(1375, 238, 1377, 226);
            path.QuadTo(1379, 214, 1389, 200);
            path.QuadTo(1499, 197, 1625, 263);
            path.QuadTo(1751, 329, 1833, 419);
            path.QuadTo(1879, 463, 1904, 489.5f);
            path.QuadTo(1929, 516, 1963, 559);
            path.QuadTo(1997, 602, 2015, 646);
            path.QuadTo(2033, 690, 2038, 738);
            path.QuadTo(2025, 750, 2010.5f, 753.5f);
            path.QuadTo(1996, 757, 1985.5f, 755.5f);
            path.QuadTo(1975, 754, 1956.5f, 749);
            path.QuadTo(1938, 744, 1928, 742);
            path.QuadTo(1902, 772, 1857.5f, 785);
            path.QuadTo(1813, 798, 1765, 807.5f);
            path.QuadTo(1717, 817, 1689, 839);
            path.QuadTo(1668, 838, 1621.5f, 838);
            path.QuadTo(1575, 838, 1547, 837);
            path.QuadTo(1519, 836, 1480, 831);
            path.QuadTo(1441, 826, 1410, 815);
            path.QuadTo(1403, 812, 1383, 800);
            path.QuadTo(1363, 788, 1342, 776);
            path.QuadTo(1321, 764, 1298, 754.5f);
            path.QuadTo(1275, 745, 1255.5f, 747);
            path.QuadTo(1236, 749, 1226, 766);
            path.QuadTo(1219, 776, 1218.5f, 795);
            path.QuadTo(1218, 814, 1219.5f, 836);
            path.QuadTo(1221, 858, 1220, 868);
            path.QuadTo(1211, 887, 1193.5f, 894.5f);
            path.QuadTo(1176, 902, 1152.5f, 906);
            path.QuadTo(1129, 910, 1117, 917);
            path.QuadTo(1118, 926, 1123, 949.5f);
            path.QuadTo(1128, 973, 1130, 987);
            path.QuadTo(1132, 1001, 1125, 1018);
            path.QuadTo(1118, 1035, 1100, 1044);
            path.QuadTo(1072, 1050, 1055, 1044);
            path.QuadTo(1038, 1038, 1020, 1023.5f);
            path.QuadTo(1002, 1009, 984, 1003);
            path.QuadTo(928, 984, 905, 1039);
            path.QuadTo(885, 1088, 905, 1143);
            path.QuadTo(918, 1180, 946, 1191);
            path.QuadTo(970, 1186, 1033.5f, 1186.5f);
            path.QuadTo(1097, 1187, 1119, 1177);
            path.QuadTo(1143, 1169, 1164.5f, 1147);
            path.QuadTo(1186, 1125, 1209, 1108.5f);
            path.QuadTo(1232, 1092, 1267, 1092);
            path.QuadTo(1290, 1112, 1295.5f, 1134);
            path.QuadTo(1301, 1156, 1296.5f, 1189.5f);
            path.QuadTo(1292, 1223, 1293, 1239);
            path.QuadTo(1302, 1260, 1333, 1293);
            path.QuadTo(1364, 1326, 1372, 1346);
            path.QuadTo(1378, 1362, 1380, 1399.5f);
            path.QuadTo(1382, 1437, 1386, 1451);
            path.QuadTo(1397, 1493, 1427, 1518.5f);
            path.QuadTo(1457, 1544, 1507, 1569);
            path.QuadTo(1497, 1609, 1528, 1642);
            path.QuadTo(1544, 1642, 1576, 1639);
            path.QuadTo(1608, 1636, 1625.5f, 1635.5f);
            path.QuadTo(1643, 1635, 1666, 1644.5f);
            path.QuadTo(1689, 1654, 1707, 1676);
            path.QuadTo(1687, 1722, 1645, 1762);
            path.QuadTo(1603, 1802, 1569.5f, 1822);
            path.QuadTo(1536, 1842, 1471, 1875.5f);
            path.QuadTo(1406, 1909, 1383, 1922);
            path.QuadTo(1386, 1934, 1386.5f, 1949);
            path.QuadTo(1387, 1964, 1386.5f, 1982.5f);
            path.QuadTo(1386, 2001, 1386, 2011);
            path.QuadTo(1493, 1973, 1601, 1982);
            path.LineTo(1604, 1995);
            path.QuadTo(1612, 2042, 1595.5f, 2073);
            path.QuadTo(1579, 2104, 1544.5f, 2120);
            path.QuadTo(1510, 2136, 1473, 2146.5f);
            path.QuadTo(1436, 2157, 1394, 2171.5f);
            path.QuadTo(1352, 2186, 1329, 2205);
            path.LineTo(1323, 2200);
            path.LineTo(1260, 2200);
            path.LineTo(1255, 2206);
            path.QuadTo(1211, 2172, 1159.5f, 2155.5f);
            path.QuadTo(1108, 2139, 1032, 2127);
            path.QuadTo(954, 2115, 916, 2106);
            path.QuadTo(894, 2100, 861.5f, 2108.5f);
            path.QuadTo(829, 2117, 814, 2117);
            path.QuadTo(760, 2117, 712, 2087.5f);
            path.QuadTo(664, 2058, 611, 2007);
            path.QuadTo(593, 1991, 591.5f, 1977);
            path.QuadTo(590, 1963, 598.5f, 1954);
            path.QuadTo(607, 1945, 614.5f, 1931.5f);
            path.QuadTo(622, 1918, 620, 1905);
            path.QuadTo(616, 1860, 601.5f, 1815.5f);
            path.QuadTo(587, 1771, 560.5f, 1711.5f);
            path.QuadTo(534, 1652, 525, 1628);
            path.QuadTo(496, 1550, 492, 1477);
            path.Close();

            path.MoveTo(492, 1477);

            // This small shape spans roughly x 1036 to 1295 and y 1770 to 1993 and lies inside
            // both the disc and the cut-out. It runs counter-clockwise, like the disc. The winding
            // count inside it is therefore +1 - 1 + 1 = 1, so it is painted as an island within
            // the hole.
            path.MoveTo(1036, 1835);
            path.QuadTo(1041, 1854, 1071, 1888.5f);
            path.QuadTo(1101, 1923, 1100, 1945);
            path.QuadTo(1122, 1919, 1157, 1925);
            path.QuadTo(1160, 1928, 1184, 1956);
            path.QuadTo(1208, 1984, 1225, 1993);
            path.QuadTo(1226, 1952, 1259.5f, 1879);
            path.QuadTo(1293, 1806, 1295, 1770);
            path.QuadTo(1272, 1775, 1213.5f, 1783);
            path.QuadTo(1155, 1791, 1111, 1802.5f);
            path.QuadTo(1067, 1814, 1036, 1835);
            path.Close();

            path.MoveTo(1036, 1835);

            path.SetFillType(Android.Graphics.Path.FillType.Winding);
            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws an outlined thumbs-up. A solid cuff on the left sits beside a hand shape whose
        /// inner contour is cut out, which leaves only the hand's outline painted.
        /// </summary>
        public static void icon_thumbsup(Canvas c, Paint paint)
        {
            var path = new Android.Graphics.Path();

            // The cuff is a rectangle from x 0 to 500 and y 300 to 1600 with two rounded
            // right-hand corners. Each corner uses two quads. For example, (400,1600) to
            // (470.5,1570.5) to (500,1500) turns through 90 degrees with a radius of 100. The cuff
            // does not overlap the hand, which starts at x = 600.
            path.MoveTo(0, 300);
            path.LineTo(0, 1600);
            path.LineTo(400, 1600);
            path.QuadTo(441, 1600, 470.5f, 1570.5f);
            path.QuadTo(500, 1541, 500, 1500);
            path.LineTo(500, 400);
            path.QuadTo(500, 359, 470.5f, 329.5f);
            path.QuadTo(441, 300, 400, 300);
            path.LineTo(0, 300);
            path.Close();

            path.MoveTo(0, 300);

            // This is the outer edge of the hand. The thumb reaches up to y 2400, the fingers
            // reach across to x 2400, and the path returns along the top at y 300. It runs
            // counter-clockwise on screen.
            path.MoveTo(600, 600);
            path.LineTo(600, 1400);
            path.QuadTo(600, 1466, 640, 1520);
            path.LineTo(929, 1906);
            path.LineTo(1121, 2289);
            path.QuadTo(1147, 2340, 1195, 2370);
            path.QuadTo(1243, 2400, 1300, 2400);
            path.LineTo(1400, 2400);
            path.QuadTo(1483, 2400, 1541.5f, 2341.5f);
            path.QuadTo(1600, 2283, 1600, 2200);
            path.LineTo(1600, 1900);
            path.LineTo(1544, 1600);
            path.LineTo(2200, 1600);
            path.QuadTo(2283, 1600, 2341.5f, 1541.5f);
            path.QuadTo(2400, 1483, 2400, 1400);
            path.LineTo(2400, 1200);
            path.QuadTo(2400, 1116, 2341, 1059);
            path.LineTo(2256, 973);
            path.LineTo(1866, 389);
            path.QuadTo(1838, 347, 1794, 323.5f);
            path.QuadTo(1750, 300, 1700, 300);
            path.LineTo(1200, 300);
            path.QuadTo(1152, 300, 1111, 321);
            path.LineTo(953, 400);
            path.LineTo(800, 400);
            path.QuadTo(718, 400, 659, 459);
            path.QuadTo(600, 518, 600, 600);
            path.Close();

            path.MoveTo(600, 600);

            // The inner edge is drawn clockwise, the opposite way to the outer edge. Their winding
            // counts cancel inside it, so only a band about 100 to 200 units wide between the two
            // edges is painted. Drawing this contour the same way as the outer one would fill the
            // whole hand.
            path.MoveTo(800, 600);
            path.LineTo(1000, 600);
            path.LineTo(1200, 500);
            path.LineTo(1700, 500);
            path.LineTo(2100, 1100);
            path.LineTo(2200, 1200);
            path.LineTo(2200, 1400);
            path.LineTo(1300, 1400);
            path.LineTo(1400, 1900);
            path.LineTo(1400, 2200);
            path.LineTo(1300, 2200);
            path.LineTo(1100, 1800);
            path.LineTo(800, 1400);
            path.LineTo(800, 600);
            path.Close();

            path.MoveTo(800, 600);

            // The fill rule and draw are the same as in the other icons; the cut-out depends on
            // the opposite winding above.
            path.SetFillType(Android.Graphics.Path.FillType.Winding);
            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws the thumbs-down icon. Its coordinates are the thumbs-up ones flipped vertically,
        /// with y replaced by 2400 - y; for example, the cuff's y range of 300 to 1600 becomes 2100
        /// to 800. The point order is rewritten so that the outer contour is still
        /// counter-clockwise and the inner one is still clockwise, which keeps the outline effect
        /// after the flip.
        /// </summary>
        public static void icon_thumbsdown(Canvas c, Paint paint)
        {
            var path = new Android.Graphics.Path();

            path.MoveTo(0, 800);
            path.LineTo(0, 2100);
            path.LineTo(400, 2100);
            path.QuadTo(441, 2100, 470.5f, 2070.5f);
            path.QuadTo(500, 2041, 500, 2000);
            path.LineTo(500, 900);
            path.QuadTo(500, 859, 470.5f, 829.5f);
            path.QuadTo(441, 800, 400, 800);
            path.LineTo(0, 800);
            path.Close();

            path.MoveTo(0, 800);

            // The outer edge of the flipped hand runs down the left side from (600,1100), along
            // the bottom and up the right. The thumb reaches down to y 100.
            path.MoveTo(600, 1100);
            path.LineTo(600, 1900);
            path.QuadTo(600, 1982, 659, 2041);
            path.QuadTo(718, 2100, 800, 2100);
            path.LineTo(953, 2100);
            path.LineTo(1111, 2179);
            path.QuadTo(1151, 2200, 1200, 2200);
            path.LineTo(1700, 2200);
            path.QuadTo(1750, 2200, 1794, 2176.5f);
            path.QuadTo(1838, 2153, 1866, 2111);
            path.LineTo(2256, 1527);
            path.LineTo(2341, 1441);
            path.QuadTo(2400, 1384, 2400, 1300);
            path.LineTo(2400, 1100);
            path.QuadTo(2400, 1017, 2341.5f, 958.5f);
            path.QuadTo(2283, 900, 2200, 900);
            path.LineTo(1544, 900);
            path.LineTo(1596, 639);
            path.QuadTo(1600, 622, 1600, 600);
            path.LineTo(1600, 300);
            path.QuadTo(1600, 217, 1541.5f, 158.5f);
            path.QuadTo(1483, 100, 1400, 100);
            path.LineTo(1300, 100);
            path.QuadTo(1243, 100, 1195, 130);
            path.QuadTo(1147, 160, 1121, 211);
            path.LineTo(929, 594);
            path.LineTo(640, 980);
            path.QuadTo(600, 1034, 600, 1100);
            path.Close();

            path.MoveTo(600, 1100);

            // The inner edge runs clockwise, opposite to the outer edge, so its area is cut out
            // and only the outline band stays painted.
            path.MoveTo(800, 1100);
            path.LineTo(1100, 700);
            path.LineTo(1300, 300);
            path.LineTo(1400, 300);
            path.LineTo(1400, 600);
            path.LineTo(1300, 1100);
            path.LineTo(2200, 1100);
            path.LineTo(2200, 1300);
            path.LineTo(2100, 1400);
            path.LineTo(1700, 2000);
            path.LineTo(1200, 2000);
            path.LineTo(1000, 1900);
            path.LineTo(800, 1900);
            path.LineTo(800, 1100);
            path.Close();

            path.MoveTo(800, 1100);

            path.SetFillType(Android.Graphics.Path.FillType.Winding);
            c.DrawPath(path, paint);
            path.Dispose();
        }

        /// <summary>
        /// Draws the bullhorn icon as three separate pieces that never overlap. Their winding
        /// directions therefore do not affect the result.
        /// </summary>
        public static void icon_bullhorn2(Canvas c, Paint paint)
        {
            var path = new Android.Graphics.Path();

            // A half-disc of radius 200, made from two quads, on the left edge of the icon. It
            // sits at x -100 to 100 and y 1100 to 1600, so part of it lies left of x = 0.
            path.MoveTo(-100, 1300);
            path.LineTo(-100, 1400);
            path.QuadTo(-100, 1482, -41, 1541);
            path.QuadTo(18, 1600, 100, 1600);
            path.LineTo(100, 1100);
            path.QuadTo(18, 1100, -41, 1159);
            path.QuadTo(-100, 1218, -100, 1300);
            path.Close();

            path.MoveTo(-100, 1300);

            // The horn body has a flared side from y 500 to 2200 at x = 2100 and a handle reaching
            // up to y 300 between x 348 and 725. Its left edge starts at x = 200, which leaves a
            // 100-unit gap from the half-disc.
            path.MoveTo(200, 1100);
            path.LineTo(200, 1600);
            path.QuadTo(200, 1641, 229.5f, 1670.5f);
            path.QuadTo(259, 1700, 300, 1700);
            path.LineTo(700, 1700);
            path.LineTo(2100, 2200);
            path.LineTo(2100, 500);
            path.LineTo(700, 1000);
            path.LineTo(625, 1000);
            path.LineTo(718, 399);
            path.QuadTo(725, 358, 700, 329);
            path.QuadTo(675, 300, 633, 300);
            path.LineTo(467, 300);
            path.QuadTo(426, 300, 390.5f, 329);
            path.QuadTo(355, 358, 348, 398);
            path.LineTo(232, 1028);
            path.QuadTo(200, 1058, 200, 1100);
            path.Close();

            path.MoveTo(200, 1100);

            // A vertical bar from x 2200 to 2400 and y 400 to 2300 with fully rounded ends of
            // radius 100. It sits 100 units to the right of the body's flared side.
            path.MoveTo(2200, 500);
            path.LineTo(2200, 2200);
            path.QuadTo(2200, 2241, 2229.5f, 2270.5f);
            path.QuadTo(2259, 2300, 2300, 2300);
            path.QuadTo(2341, 2300, 2370.5f, 2270.5f);
            path.QuadTo(2400, 2241, 2400, 2200);
            path.LineTo(2400, 500);
            path.QuadTo(2400, 459, 2370.5f, 429.5f);
            path.QuadTo(2341, 400, 2300, 400);
            path.QuadTo(2259, 400, 2229.5f, 429.5f);
            path.QuadTo(2200, 459, 2200, 500);
            path.Close();

            path.MoveTo(2200, 500);

            // Because no piece overlaps another, Winding gives the same fill as any other fill
            // rule here.
            path.SetFillType(Android.Graphics.Path.FillType.Winding);
            c.DrawPath(path, paint);
            path.Dispose();
        }
    }
}
