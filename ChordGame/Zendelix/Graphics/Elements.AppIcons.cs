/*
 * Produces the app's vector icons as BitmapDrawables. Each public factory passes GetAwesomeIconNew
 * a drawing callback, a size, a color, a number and sometimes a sixth value. The icon_* routines
 * do the drawing: each builds an Android Path and fills it with the Paint it is given. The static
 * constructor sets the shared toolbar color and NavigationMenuIconSize once, before any factory
 * that uses the default size can run. Parameterless overloads forward to their sized versions, and
 * sized ones use a default color when none is passed.
 */
using System.Collections.Concurrent;
using Brireria.Music.Model;
using Zendelix.Engine;
using Zendelix.Helpers;
using Zendelix.Piano;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Zendelix.Engine.AndroidEx;

namespace Zendelix.Graphics
{
    /// <summary>
    /// Cached bitmap drawable factory. 
    /// </summary>
    public partial class Elements
    {
        /// <summary>
        /// C# runs this static constructor once, before the first access to any static member of
        /// Elements. So NavigationMenuIconSize already holds its pixel value when Lines, Settings
        /// or any other factory that relies on it reads it.
        /// </summary>
        static Elements()
        {
            // Picks the toolbar icon color by platform level. It is white when
            // Compatibility.IsHoneycombAndGreater is true, and otherwise the mid gray Rgb(153,
            // 153, 153).
            if (Compatibility.IsHoneycombAndGreater)
            {
                toolBarIconColor = Color.Rgb(255, 255, 255);
            }
            else
            {
                toolBarIconColor = Color.Rgb(153, 153, 153);
            }
            // The int cast truncates toward zero, so a DpToPx result of 36.75 gives a size of 36.
            // Every factory that uses NavigationMenuIconSize gets this same whole-pixel value.
            NavigationMenuIconSize = (int)Zendelix.Helpers.ScreenHelper.DpToPx(24);
        }

        /// <summary>
        /// Icon for Bars button.
        /// </summary>
        public static BitmapDrawable Lines()
        {
            // Lines, BlackLines and GrayLines all draw icon_show_lines at NavigationMenuIconSize
            // with 2500 as the fourth argument. They differ only in color: white, black or
            // Rgb(128, 128, 128).
            return GetAwesomeIconNew((c, paint) => icon_show_lines(c, paint), NavigationMenuIconSize, Color.White,
                2500);
		}

        /// <summary>
        /// Apple icon.
        /// </summary>
        public static BitmapDrawable AppleOS(float size)
        {
            // The caller supplies the size here instead of it coming from NavigationMenuIconSize.
            // The lambda only forwards the canvas and paint that GetAwesomeIconNew hands it to the
            // drawing routine.
            return GetAwesomeIconNew((c, paint) => icon_apple(c, paint), size, Color.White, 2500);
        }
		
		/// <summary>
		/// Android icon.
		/// </summary>
		public static BitmapDrawable AndroidOS(float size)
		{
			// Uses the same call shape as AppleOS, with icon_android as the drawing routine. That
			// routine fills a rounded square and leaves the figure as holes in it.
			return GetAwesomeIconNew((c, paint) => icon_android(c, paint), size, Color.White, 2500);
		}

        /// <summary>
        /// Icon for Bars button.
        /// </summary>
        public static BitmapDrawable BlackLines()
        {
            return GetAwesomeIconNew((c, paint) => icon_show_lines(c, paint), NavigationMenuIconSize, Color.Black,
                2500);
		}

		/// <summary>
		/// Gray Bars button.
		/// </summary>
		public static BitmapDrawable GrayLines()
		{
            return GetAwesomeIconNew((c, paint) => icon_show_lines(c, paint), NavigationMenuIconSize, Color.Rgb(128, 128, 128),
				2500);
		}

		/// <summary>
		/// Move icon.
		/// </summary>
		public static BitmapDrawable Move()
		{
            // Move is fixed to gray and the navigation size, and no overload takes a size or
            // color.
            return GetAwesomeIconNew((c, paint) => icon_move(c, paint), NavigationMenuIconSize, Color.Rgb(128, 128, 128), 2500);
		}

		/// <summary>
		/// User icon.
		/// </summary>
        public static BitmapDrawable User(float size, Color? color = null)
		{
            // With color ?? Color.Black, passing no color (null) gives black, while any explicit
            // color, white included, is used as given.
            return GetAwesomeIconNew((c, paint) => icon_user(c, paint), size, color??Color.Black, 2500);
		}

		/// <summary>
		/// Login icon.
		/// </summary>
        public static BitmapDrawable Login(float size, Color? color = null)
		{
            // Draws the same icon_user shape as User and UserForToolbar, but the default color
            // here is white instead of black. So User(size) and Login(size) give differently
            // colored drawables.
            return GetAwesomeIconNew((c, paint) => icon_user(c, paint), size, color??Color.White, 2500);
		}

        /// <summary>
        /// User add icon.
        /// </summary>
        public static BitmapDrawable UserAdd(float size, Color? color = null)
            {
                // UserAdd and UserRemove pass 3300 instead of 2500 and add a sixth argument of
                // DpToPx(3). Other factories either omit the sixth argument or give it as a plain
                // number. Both values reach GetAwesomeIconNew unchanged.
                return GetAwesomeIconNew((c, paint) => icon_user_add(c, paint), size, color??Color.White, 3300,
                    Zendelix.Helpers.ScreenHelper.DpToPx(3));
            }
		/// <summary>
		/// User remove icon.
		/// </summary>
        public static BitmapDrawable UserRemove(float size, Color? color = null)
            {
                return GetAwesomeIconNew((c, paint) => icon_user_remove(c, paint), size, color??Color.White, 3300,
                    Zendelix.Helpers.ScreenHelper.DpToPx(3));
            }
		/// <summary>
		/// User icon for toolbar.
		/// </summary>
		public static BitmapDrawable UserForToolbar()
		{
            return GetAwesomeIconNew((c, paint) => icon_user(c, paint), NavigationMenuIconSize, Color.White, 2500);
		}

		/// <summary>
		/// Logout icon. Font awesome: sign-out
		/// </summary>
		public static BitmapDrawable Logout()
		{
            // Forwards to the sized overload with NavigationMenuIconSize and an explicit white.
            // The result is the same call as Logout(NavigationMenuIconSize) with no color.
            return Logout(NavigationMenuIconSize, Color.White);
		}	

		/// <summary>
		/// Logout icon. Font awesome: sign-out
		/// </summary>
        public static BitmapDrawable Logout(float size, Color? color = null)
		{
            return GetAwesomeIconNew((c, paint) => icon_log_out(c, paint), size, color??Color.White, 2500);
		}

   	    /// <summary>
        /// Copy icon.
        /// </summary>
        public static BitmapDrawable Copy(float size, Color? color = null)
        {
            // Copy and Paste follow the same pattern: the caller chooses the size, and the color
            // is white when none is passed.
            return GetAwesomeIconNew((c, paint) => icon_copy(c, paint), size, color??Color.White, 2500);
	    }

   	    /// <summary>
        /// Paste icon.
        /// </summary>
	    public static BitmapDrawable Paste(float size, Color? color = null)
	    {
            return GetAwesomeIconNew((c, paint) => icon_paste(c, paint), size, color??Color.White, 2500);
	    }
        public static BitmapDrawable Piano()
	    {
            // Piano has no sized overload, so it always renders white at NavigationMenuIconSize.
            return GetAwesomeIconNew((c, paint) => icon_piano(c, paint), NavigationMenuIconSize, Color.White, 2500);
	    }

        public static BitmapDrawable Settings()
        {
            // Settings, Crown, QuestionMark and SuggestFeature each pair a parameterless version
            // with a sized one. The parameterless version forwards NavigationMenuIconSize and
            // white, so changes to the drawing arguments only need to go in the sized overload.
            return Settings(NavigationMenuIconSize, Color.White);
        }
        public static BitmapDrawable Settings(float size, Color? color = null)
        {
            // Unlike most factories here, this one passes a sixth argument of 2 to
            // GetAwesomeIconNew.
            return GetAwesomeIconNew((c, paint) => icon_cogwheel(c, paint), size, color??Color.White, 2500, 2);
        }
        public static BitmapDrawable Crown()
        {
            return Crown(NavigationMenuIconSize, Color.White);
        }
        public static BitmapDrawable Crown(float size, Color? color = null)
        {
            // Crown and QuestionMark pass 2974 instead of 2500, with sixth arguments of 1 and 3.
            // These numbers go to GetAwesomeIconNew as given.
            return GetAwesomeIconNew((c, paint) => icon_crown2(c, paint), size, color??Color.White, 2974, 1);
        }
        public static BitmapDrawable QuestionMark()
        {
            return QuestionMark(NavigationMenuIconSize, Color.White);
        }

        public static BitmapDrawable QuestionMark(float size, Color? color = null)
        {
            return GetAwesomeIconNew((c, paint) => icon_questionmark(c, paint), size, color??Color.White, 2974, 3);
        }
        public static BitmapDrawable SuggestFeature()
        {
            return SuggestFeature(NavigationMenuIconSize, Color.White);
        }
        public static BitmapDrawable SuggestFeature(float size, Color? color = null)
        {
            // No sixth argument is passed here, unlike Settings, Crown and QuestionMark.
            return GetAwesomeIconNew((c, paint) => icon_bullhorn2(c, paint), size, color??Color.White, 2500 );
        }
        public static BitmapDrawable Globe()
        {
            // Like Piano, Globe has only a fixed-size white form.
            return GetAwesomeIconNew((c, paint) => icon_globe2(c, paint), NavigationMenuIconSize, Color.White, 2500);     
        }

        public static BitmapDrawable Done(float size, Color? color = null)
        {
            // Takes a size, defaults to white and draws icon_check2.
            return GetAwesomeIconNew((c, paint) => icon_check2(c, paint), size, color??Color.White, 2500);
        }

        #region Icons
		
		/// <summary>
		/// Draws in a 2400 by 2400 coordinate space. It first traces a square with corners rounded
		/// to radius 250, then adds the head, two eyes, two arms and body as further closed
		/// contours. Under the Winding fill rule a point is painted when the directions of the
		/// contours around it add up to a nonzero count. The square and the head, arms and body run
		/// in opposite directions, so those parts come out as holes.
		/// </summary>
		public static void icon_android(Canvas c, Paint paint)
		{
			Path path = new Path();
			// The outer contour pairs straight edges with QuadTo corners. For example, the corner
			// from (2150,2400) to (2400,2150) goes through (2326.5,2326.5) using control points
			// (2253,2400) and (2400,2253), which gives a radius of about 250.
			path.MoveTo((float) 250, (float) 2400);
			path.LineTo((float) 2150, (float) 2400);
			path.QuadTo((float) 2253, (float) 2400, (float) 2326.5, (float) 2326.5);
			path.QuadTo((float) 2400, (float) 2253, (float) 2400, (float) 2150);
			path.LineTo((float) 2400, (float) 250);
			path.QuadTo((float) 2400, (float) 147, (float) 2326.5, (float) 73.5);
			path.QuadTo((float) 2253, (float) 0, (float) 2150, (float) 0);
			path.LineTo((float) 250, (float) 0);
			path.QuadTo((float) 147, (float) 0, (float) 73.5, (float) 73.5);
			path.QuadTo((float) 0, (float) 147, (float) 0, (float) 250);
			path.LineTo((float) 0, (float) 2150);
			path.QuadTo((float) 0, (float) 2253, (float) 73.5, (float) 2326.5);
			path.QuadTo((float) 147, (float) 2400, (float) 250, (float) 2400);
			path.Close();
			// A MoveTo right after Close draws nothing, and the next MoveTo sets where the
			// following contour starts. These repeated MoveTo pairs therefore add no geometry.
			path.MoveTo((float) 250, (float) 2400);
			// The head contour spans x 800 to 1600 and y 1600 to about 2130, including the two
			// side strokes that end near (1475,2130) and (925,2130). It winds opposite to the
			// outer square, so it is cut out.
			path.MoveTo((float) 800, (float) 1600);
			path.LineTo((float) 1600, (float) 1600);
			path.QuadTo((float) 1600, (float) 1605, (float) 1599.5, (float) 1613);
			path.QuadTo((float) 1599, (float) 1621, (float) 1595, (float) 1646.5);
			path.QuadTo((float) 1591, (float) 1672, (float) 1585, (float) 1696.5);
			path.QuadTo((float) 1579, (float) 1721, (float) 1566.5, (float) 1755);
			path.QuadTo((float) 1554, (float) 1789, (float) 1537, (float) 1819);
			path.QuadTo((float) 1520, (float) 1849, (float) 1493.5, (float) 1880);
			path.QuadTo((float) 1467, (float) 1911, (float) 1434, (float) 1934);
			path.LineTo((float) 1522, (float) 2046);
			path.QuadTo((float) 1534, (float) 2065, (float) 1528.5, (float) 2087);
			path.QuadTo((float) 1523, (float) 2109, (float) 1504, (float) 2122);
			path.QuadTo((float) 1491, (float) 2130, (float) 1475, (float) 2130);
			path.QuadTo((float) 1444, (float) 2130, (float) 1430, (float) 2107);
			path.LineTo((float) 1332, (float) 1980);
			path.QuadTo((float) 1266, (float) 2000, (float) 1202, (float) 2000);
			path.QuadTo((float) 1136, (float) 2000, (float) 1069, (float) 1980);
			path.LineTo((float) 972, (float) 2104);
			path.QuadTo((float) 955, (float) 2130, (float) 925, (float) 2130);
			path.QuadTo((float) 909, (float) 2130, (float) 896, (float) 2122);
			path.QuadTo((float) 876, (float) 2109, (float) 871.5, (float) 2087);
			path.QuadTo((float) 867, (float) 2065, (float) 880, (float) 2043);
			path.LineTo((float) 966, (float) 1934);
			path.QuadTo((float) 922, (float) 1902, (float) 888.5, (float) 1856.5);
			path.QuadTo((float) 855, (float) 1811, (float) 839, (float) 1767.5);
			path.QuadTo((float) 823, (float) 1724, (float) 813.5, (float) 1685.5);
			path.QuadTo((float) 804, (float) 1647, (float) 802, (float) 1623);
			path.Close();
			path.MoveTo((float) 800, (float) 1600);
			// The left eye is an oval about 109 units across, centered near (954,1754). It winds
			// the same way as the outer square, so the count becomes nonzero again inside the head
			// hole and the eye is painted.
			path.MoveTo((float) 954, (float) 1809);
			path.QuadTo((float) 977, (float) 1809, (float) 993, (float) 1793);
			path.QuadTo((float) 1009, (float) 1777, (float) 1009, (float) 1754.5);
			path.QuadTo((float) 1009, (float) 1732, (float) 993, (float) 1716);
			path.QuadTo((float) 977, (float) 1700, (float) 954.5, (float) 1700);
			path.QuadTo((float) 932, (float) 1700, (float) 916, (float) 1716);
			path.QuadTo((float) 900, (float) 1732, (float) 900, (float) 1754);
			path.QuadTo((float) 900, (float) 1769, (float) 907.5, (float) 1781.5);
			path.QuadTo((float) 915, (float) 1794, (float) 927.5, (float) 1801.5);
			path.QuadTo((float) 940, (float) 1809, (float) 954, (float) 1809);
			path.Close();
			path.MoveTo((float) 954, (float) 1809);
			// The right eye mirrors the left around x 1200 (954 and 1446 are each 246 from it). It
			// winds the same way, so it is also painted inside the head hole.
			path.MoveTo((float) 1446, (float) 1809);
			path.QuadTo((float) 1460, (float) 1809, (float) 1472.5, (float) 1801.5);
			path.QuadTo((float) 1485, (float) 1794, (float) 1492.5, (float) 1781.5);
			path.QuadTo((float) 1500, (float) 1769, (float) 1500, (float) 1754.5);
			path.QuadTo((float) 1500, (float) 1740, (float) 1492.5, (float) 1727);
			path.QuadTo((float) 1485, (float) 1714, (float) 1472.5, (float) 1707);
			path.QuadTo((float) 1460, (float) 1700, (float) 1446, (float) 1700);
			path.QuadTo((float) 1423, (float) 1700, (float) 1407, (float) 1716);
			path.QuadTo((float) 1391, (float) 1732, (float) 1391, (float) 1754.5);
			path.QuadTo((float) 1391, (float) 1777, (float) 1407, (float) 1793);
			path.QuadTo((float) 1423, (float) 1809, (float) 1446, (float) 1809);
			path.Close();
			path.MoveTo((float) 1446, (float) 1809);
			// The left arm is a 200-wide bar from y 1050 to 1500, capped at each end by a
			// radius-100 curve centered on x 600. It is cut out like the head.
			path.MoveTo((float) 700, (float) 1050);
			path.LineTo((float) 700, (float) 1500);
			path.QuadTo((float) 700, (float) 1527, (float) 686.5, (float) 1550);
			path.QuadTo((float) 673, (float) 1573, (float) 650, (float) 1586.5);
			path.QuadTo((float) 627, (float) 1600, (float) 600, (float) 1600);
			path.QuadTo((float) 559, (float) 1600, (float) 529.5, (float) 1570.5);
			path.QuadTo((float) 500, (float) 1541, (float) 500, (float) 1500);
			path.LineTo((float) 500, (float) 1050);
			path.QuadTo((float) 500, (float) 1009, (float) 529.5, (float) 979.5);
			path.QuadTo((float) 559, (float) 950, (float) 600, (float) 950);
			path.QuadTo((float) 641, (float) 950, (float) 670.5, (float) 979.5);
			path.QuadTo((float) 700, (float) 1009, (float) 700, (float) 1050);
			path.Close();
			path.MoveTo((float) 700, (float) 1050);
			// The right arm mirrors the left around x 1200, running from x 1700 to 1900 and
			// centered on x 1800.
			path.MoveTo((float) 1900, (float) 1050);
			path.LineTo((float) 1900, (float) 1500);
			path.QuadTo((float) 1900, (float) 1541, (float) 1870.5, (float) 1570.5);
			path.QuadTo((float) 1841, (float) 1600, (float) 1800, (float) 1600);
			path.QuadTo((float) 1773, (float) 1600, (float) 1750, (float) 1586.5);
			path.QuadTo((float) 1727, (float) 1573, (float) 1713.5, (float) 1550);
			path.QuadTo((float) 1700, (float) 1527, (float) 1700, (float) 1500);
			path.LineTo((float) 1700, (float) 1050);
			path.QuadTo((float) 1700, (float) 1009, (float) 1729.5, (float) 979.5);
			path.QuadTo((float) 1759, (float) 950, (float) 1800, (float) 950);
			path.QuadTo((float) 1841, (float) 950, (float) 1870.5, (float) 979.5);
			path.QuadTo((float) 1900, (float) 1009, (float) 1900, (float) 1050);
			path.Close();
			path.MoveTo((float) 1900, (float) 1050);
			// The body is one contour: a block from x 800 to 1600 and y 800 to 1500, plus two
			// 200-wide strokes at x 900–1100 and 1300–1500 that reach y 400. Because it is a
			// single outline, the block and strokes form one hole.
			path.MoveTo((float) 1600, (float) 1500);
			path.LineTo((float) 800, (float) 1500);
			path.LineTo((float) 800, (float) 854);
			path.QuadTo((float) 800, (float) 843, (float) 804.5, (float) 833);
			path.QuadTo((float) 809, (float) 823, (float) 816, (float) 816);
			path.QuadTo((float) 823, (float) 809, (float) 833.5, (float) 804.5);
			path.QuadTo((float) 844, (float) 800, (float) 855, (float) 800);
			path.LineTo((float) 900, (float) 800);
			path.LineTo((float) 900, (float) 497);
			path.QuadTo((float) 900, (float) 457, (float) 930, (float) 428.5);
			path.QuadTo((float) 960, (float) 400, (float) 1000.5, (float) 400);
			path.QuadTo((float) 1041, (float) 400, (float) 1070.5, (float) 428.5);
			path.QuadTo((float) 1100, (float) 457, (float) 1100, (float) 497);
			path.LineTo((float) 1100, (float) 800);
			path.LineTo((float) 1300, (float) 800);
			path.LineTo((float) 1300, (float) 497);
			path.QuadTo((float) 1300, (float) 457, (float) 1330, (float) 428.5);
			path.QuadTo((float) 1360, (float) 400, (float) 1400, (float) 400);
			path.QuadTo((float) 1440, (float) 400, (float) 1470, (float) 428.5);
			path.QuadTo((float) 1500, (float) 457, (float) 1500, (float) 497);
			path.LineTo((float) 1500, (float) 800);
			path.LineTo((float) 1545, (float) 800);
			path.QuadTo((float) 1568, (float) 800, (float) 1584, (float) 816);
			path.QuadTo((float) 1600, (float) 832, (float) 1600, (float) 854);
			path.LineTo((float) 1600, (float) 1500);
			path.Close();
			path.MoveTo((float) 1600, (float) 1500);
			// Winding makes contour direction decide what is a hole. Reversing the point order of
			// any contour, or switching the fill type, changes which parts are painted.
			path.SetFillType(Path.FillType.Winding);
			// The Paint comes from the caller, so its color and style decide how the path is
			// filled.
			c.DrawPath(path, paint);
			// Releases the native Path object right after drawing; the Path must not be used after
			// this.
			path.Dispose();
		}
		
		/// <summary>
		/// Uses the same 2400-unit rounded square with radius-250 corners as icon_android, but
		/// starts at (2400,2150). It is traced in the same overall direction as there, and two
		/// inner contours wind the opposite way so they are cut out.
		/// </summary>
		public static void icon_apple(Canvas c, Paint paint)
		{
			Path path = new Path();
			path.MoveTo((float) 2400, (float) 2150);
			path.LineTo((float) 2400, (float) 250);
			path.QuadTo((float) 2400, (float) 146, (float) 2327, (float) 73);
			path.QuadTo((float) 2254, (float) 0, (float) 2150, (float) 0);
			path.LineTo((float) 250, (float) 0);
			path.QuadTo((float) 146, (float) 0, (float) 73, (float) 73);
			path.QuadTo((float) 0, (float) 146, (float) 0, (float) 250);
			path.LineTo((float) 0, (float) 2150);
			path.QuadTo((float) 0, (float) 2254, (float) 73, (float) 2327);
			path.QuadTo((float) 146, (float) 2400, (float) 250, (float) 2400);
			path.LineTo((float) 2150, (float) 2400);
			path.QuadTo((float) 2254, (float) 2400, (float) 2327, (float) 2327);
			path.QuadTo((float) 2400, (float) 2254, (float) 2400, (float) 2150);
			path.Close();
			path.MoveTo((float) 2400, (float) 2150);
			// A small closed contour spanning about x 1156 to 1505 and y 1765 to 2162. It winds
			// opposite to the square and becomes a hole.
			path.MoveTo((float) 1251, (float) 2032);
			path.QuadTo((float) 1223, (float) 1999, (float) 1201.5, (float) 1958);
			path.QuadTo((float) 1180, (float) 1917, (float) 1168, (float) 1866.5);
			path.QuadTo((float) 1156, (float) 1816, (float) 1162, (float) 1770);
			path.QuadTo((float) 1230, (float) 1765, (float) 1298, (float) 1799);
			path.QuadTo((float) 1366, (float) 1833, (float) 1414, (float) 1890);
			path.QuadTo((float) 1436, (float) 1917, (float) 1453.5, (float) 1948.5);
			path.QuadTo((float) 1471, (float) 1980, (float) 1483.5, (float) 2014.5);
			path.QuadTo((float) 1496, (float) 2049, (float) 1500.5, (float) 2087);
			path.QuadTo((float) 1505, (float) 2125, (float) 1501, (float) 2162);
			path.QuadTo((float) 1460, (float) 2160, (float) 1413, (float) 2142.5);
			path.QuadTo((float) 1366, (float) 2125, (float) 1323.5, (float) 2096);
			path.QuadTo((float) 1281, (float) 2067, (float) 1251, (float) 2032);
			path.Close();
			path.MoveTo((float) 1251, (float) 2032);
			// The main contour runs from (1736,675) around to itself, covering about x 465 to 1854
			// and y 464 to 1756. It has an inward dip on the right side near (1627,1259) and winds
			// opposite to the square, so it is also a hole.
			path.MoveTo((float) 1736, (float) 675);
			path.QuadTo((float) 1773, (float) 728, (float) 1803, (float) 789);
			path.QuadTo((float) 1833, (float) 850, (float) 1842.5, (float) 878);
			path.QuadTo((float) 1852, (float) 906, (float) 1854, (float) 917);
			path.QuadTo((float) 1850, (float) 918, (float) 1841, (float) 922);
			path.QuadTo((float) 1832, (float) 926, (float) 1809, (float) 940);
			path.QuadTo((float) 1786, (float) 954, (float) 1764.5, (float) 971);
			path.QuadTo((float) 1743, (float) 988, (float) 1717, (float) 1017);
			path.QuadTo((float) 1691, (float) 1046, (float) 1672, (float) 1079);
			path.QuadTo((float) 1653, (float) 1112, (float) 1640, (float) 1159.5);
			path.QuadTo((float) 1627, (float) 1207, (float) 1627, (float) 1259);
			path.QuadTo((float) 1626, (float) 1319, (float) 1645, (float) 1374.5);
			path.QuadTo((float) 1664, (float) 1430, (float) 1687.5, (float) 1464);
			path.QuadTo((float) 1711, (float) 1498, (float) 1742.5, (float) 1528.5);
			path.QuadTo((float) 1774, (float) 1559, (float) 1787.5, (float) 1568);
			path.QuadTo((float) 1801, (float) 1577, (float) 1811, (float) 1583);
			path.QuadTo((float) 1782, (float) 1624, (float) 1744.5, (float) 1656);
			path.QuadTo((float) 1707, (float) 1688, (float) 1673.5, (float) 1705);
			path.QuadTo((float) 1640, (float) 1722, (float) 1603.5, (float) 1733);
			path.QuadTo((float) 1567, (float) 1744, (float) 1543.5, (float) 1747);
			path.QuadTo((float) 1520, (float) 1750, (float) 1500, (float) 1751);
			path.QuadTo((float) 1455, (float) 1756, (float) 1403, (float) 1744.5);
			path.QuadTo((float) 1351, (float) 1733, (float) 1313, (float) 1717);
			path.QuadTo((float) 1275, (float) 1701, (float) 1235.5, (float) 1686.5);
			path.QuadTo((float) 1196, (float) 1672, (float) 1175, (float) 1672);
			path.QuadTo((float) 1148, (float) 1672, (float) 1100.5, (float) 1691.5);
			path.QuadTo((float) 1053, (float) 1711, (float) 997, (float) 1729.5);
			path.QuadTo((float) 941, (float) 1748, (float) 894, (float) 1747);
			path.QuadTo((float) 788, (float) 1746, (float) 694.5, (float) 1688.5);
			path.QuadTo((float) 601, (float) 1631, (float) 546, (float) 1535);
			path.QuadTo((float) 492, (float) 1441, (float) 478.5, (float) 1322);
			path.QuadTo((float) 465, (float) 1203, (float) 488, (float) 1087.5);
			path.QuadTo((float) 511, (float) 972, (float) 553, (float) 867);
			path.QuadTo((float) 595, (float) 762, (float) 652, (float) 680);
			path.QuadTo((float) 679, (float) 641, (float) 697, (float) 616.5);
			path.QuadTo((float) 715, (float) 592, (float) 744.5, (float) 559);
			path.QuadTo((float) 774, (float) 526, (float) 798.5, (float) 508);
			path.QuadTo((float) 823, (float) 490, (float) 855, (float) 477);
			path.QuadTo((float) 887, (float) 464, (float) 919, (float) 465);
			path.QuadTo((float) 954, (float) 466, (float) 989.5, (float) 477.5);
			path.QuadTo((float) 1025, (float) 489, (float) 1050, (float) 501);
			path.QuadTo((float) 1075, (float) 513, (float) 1114.5, (float) 523.5);
			path.QuadTo((float) 1154, (float) 534, (float) 1198, (float) 534);
			path.QuadTo((float) 1241, (float) 534, (float) 1280, (float) 523);
			path.QuadTo((float) 1319, (float) 512, (float) 1344, (float) 499.5);
			path.QuadTo((float) 1369, (float) 487, (float) 1404.5, (float) 477);
			path.QuadTo((float) 1440, (float) 467, (float) 1477, (float) 468);
			path.QuadTo((float) 1502, (float) 468, (float) 1525, (float) 474.5);
			path.QuadTo((float) 1548, (float) 481, (float) 1567, (float) 491);
			path.QuadTo((float) 1586, (float) 501, (float) 1606, (float) 518);
			path.QuadTo((float) 1626, (float) 535, (float) 1641.5, (float) 550.5);
			path.QuadTo((float) 1657, (float) 566, (float) 1675, (float) 589.5);
			path.QuadTo((float) 1693, (float) 613, (float) 1705.5, (float) 631);
			path.QuadTo((float) 1718, (float) 649, (float) 1736, (float) 675);
			path.Close();
			path.MoveTo((float) 1736, (float) 675);
			path.SetFillType(Path.FillType.Winding);
			c.DrawPath(path, paint);
			// As in icon_android, the Path is disposed as soon as it has been drawn.
			path.Dispose();
		}
		
		/// <summary>
		/// Draws in a space from 0.5 to 1024.5 using only CubicTo: an outer rounded square, an
		/// inner rounded square set 128 units in, and a horizontal bar. The inner square winds
		/// opposite to the outer one, which leaves an empty 128-wide frame. The bar winds like the
		/// inner square, so inside it the count is +1 −1 −1 = −1, and the bar is painted.
		/// </summary>
		public static void icon_square_minus(Canvas c, Paint paint)
		{
			Path path = new Path();
			path.MoveTo((float) 875.167, (float) 1024.5);
			// A CubicTo whose control points lie on the line between its ends draws a straight
			// line, so every call with repeated coordinates is a straight edge. The curved calls
			// form the corners, with a radius of about 149.3 (1024.5 − 875.167).
			path.CubicTo((float) 875.167, (float) 1024.5, (float) 149.833, (float) 1024.5, (float) 149.833, (float) 1024.5);
			path.CubicTo((float) 67.401, (float) 1024.415, (float) 0.585, (float) 957.599, (float) 0.5, (float) 875.167);
			path.CubicTo((float) 0.5, (float) 875.167, (float) 0.5, (float) 149.833, (float) 0.5, (float) 149.833);
			path.CubicTo((float) 0.585, (float) 67.401, (float) 67.401, (float) 0.585, (float) 149.833, (float) 0.5);
			path.CubicTo((float) 149.833, (float) 0.5, (float) 875.167, (float) 0.5, (float) 875.167, (float) 0.5);
			path.CubicTo((float) 957.599, (float) 0.585, (float) 1024.415, (float) 67.401, (float) 1024.5, (float) 149.833);
			path.CubicTo((float) 1024.5, (float) 149.833, (float) 1024.5, (float) 875.167, (float) 1024.5, (float) 875.167);
			path.CubicTo((float) 1024.415, (float) 957.599, (float) 957.599, (float) 1024.415, (float) 875.167, (float) 1024.5);
			// This CubicTo starts and ends at the current point with all control points equal, so
			// it adds a zero-length segment. The contour is never closed with Close, but filling
			// treats an open contour as closed, and the previous segment already returns to the
			// start.
			path.CubicTo((float) 875.167, (float) 1024.5, (float) 875.167, (float) 1024.5, (float) 875.167, (float) 1024.5);
			// The inner square's edges sit at 128.5 and 896.5, 128 units inside the outer edges,
			// with a corner radius of about 21.3 (896.5 − 875.167).
			path.MoveTo((float) 896.5, (float) 149.833);
			path.CubicTo((float) 896.372, (float) 138.1, (float) 886.9, (float) 128.628, (float) 875.167, (float) 128.5);
			path.CubicTo((float) 875.167, (float) 128.5, (float) 149.833, (float) 128.5, (float) 149.833, (float) 128.5);
			path.CubicTo((float) 138.1, (float) 128.628, (float) 128.628, (float) 138.1, (float) 128.5, (float) 149.833);
			path.CubicTo((float) 128.5, (float) 149.833, (float) 128.5, (float) 875.167, (float) 128.5, (float) 875.167);
			path.CubicTo((float) 128.628, (float) 886.9, (float) 138.1, (float) 896.372, (float) 149.833, (float) 896.5);
			path.CubicTo((float) 149.833, (float) 896.5, (float) 875.167, (float) 896.5, (float) 875.167, (float) 896.5);
			path.CubicTo((float) 886.9, (float) 896.372, (float) 896.372, (float) 886.9, (float) 896.5, (float) 875.167);
			path.CubicTo((float) 896.5, (float) 875.167, (float) 896.5, (float) 149.833, (float) 896.5, (float) 149.833);
			// The bar runs from x 256.5 to 768.5 and y 427.167 to 597.833, giving 512 by about
			// 170.7 units with corners of about 42.7. It is centered at (512.5,512.5), the same
			// center as both squares.
			path.MoveTo((float) 768.5, (float) 555.167);
			path.CubicTo((float) 768.5, (float) 555.167, (float) 768.5, (float) 469.833, (float) 768.5, (float) 469.833);
			path.CubicTo((float) 768.5, (float) 446.281, (float) 749.385, (float) 427.167, (float) 725.833, (float) 427.167);
			path.CubicTo((float) 725.833, (float) 427.167, (float) 299.167, (float) 427.167, (float) 299.167, (float) 427.167);
			path.CubicTo((float) 275.615, (float) 427.167, (float) 256.5, (float) 446.281, (float) 256.5, (float) 469.833);
			path.CubicTo((float) 256.5, (float) 469.833, (float) 256.5, (float) 555.167, (float) 256.5, (float) 555.167);
			path.CubicTo((float) 256.5, (float) 578.719, (float) 275.615, (float) 597.833, (float) 299.167, (float) 597.833);
			path.CubicTo((float) 299.167, (float) 597.833, (float) 725.833, (float) 597.833, (float) 725.833, (float) 597.833);
			path.CubicTo((float) 749.385, (float) 597.833, (float) 768.5, (float) 578.719, (float) 768.5, (float) 555.167);
			path.CubicTo((float) 768.5, (float) 555.167, (float) 768.5, (float) 555.167, (float) 768.5, (float) 555.167);
			path.SetFillType(Path.FillType.Winding);
			c.DrawPath(path, paint);
			path.Dispose();
		}
		
		/// <summary>
		/// Builds the same frame as icon_square_minus, point for point, but replaces the bar with a
		/// plus. Any change to the frame has to be made in both methods to keep the pair matching.
		/// </summary>
		public static void icon_square_plus(Canvas c, Paint paint)
		{
			Path path = new Path();
			path.MoveTo((float) 875.167, (float) 1024.5);
			path.CubicTo((float) 875.167, (float) 1024.5, (float) 149.833, (float) 1024.5, (float) 149.833, (float) 1024.5);
			path.CubicTo((float) 67.401, (float) 1024.415, (float) 0.585, (float) 957.599, (float) 0.5, (float) 875.167);
			path.CubicTo((float) 0.5, (float) 875.167, (float) 0.5, (float) 149.833, (float) 0.5, (float) 149.833);
			path.CubicTo((float) 0.585, (float) 67.401, (float) 67.401, (float) 0.585, (float) 149.833, (float) 0.5);
			path.CubicTo((float) 149.833, (float) 0.5, (float) 875.167, (float) 0.5, (float) 875.167, (float) 0.5);
			path.CubicTo((float) 957.599, (float) 0.585, (float) 1024.415, (float) 67.401, (float) 1024.5, (float) 149.833);
			path.CubicTo((float) 1024.5, (float) 149.833, (float) 1024.5, (float) 875.167, (float) 1024.5, (float) 875.167);
			path.CubicTo((float) 1024.415, (float) 957.599, (float) 957.599, (float) 1024.415, (float) 875.167, (float) 1024.5);
			path.CubicTo((float) 875.167, (float) 1024.5, (float) 875.167, (float) 1024.5, (float) 875.167, (float) 1024.5);
			path.MoveTo((float) 896.5, (float) 149.833);
			path.CubicTo((float) 896.372, (float) 138.1, (float) 886.9, (float) 128.628, (float) 875.167, (float) 128.5);
			path.CubicTo((float) 875.167, (float) 128.5, (float) 149.833, (float) 128.5, (float) 149.833, (float) 128.5);
			path.CubicTo((float) 138.1, (float) 128.628, (float) 128.628, (float) 138.1, (float) 128.5, (float) 149.833);
			path.CubicTo((float) 128.5, (float) 149.833, (float) 128.5, (float) 875.167, (float) 128.5, (float) 875.167);
			path.CubicTo((float) 128.628, (float) 886.9, (float) 138.1, (float) 896.372, (float) 149.833, (float) 896.5);
			path.CubicTo((float) 149.833, (float) 896.5, (float) 875.167, (float) 896.5, (float) 875.167, (float) 896.5);
			path.CubicTo((float) 886.9, (float) 896.372, (float) 896.372, (float) 886.9, (float) 896.5, (float) 875.167);
			path.CubicTo((float) 896.5, (float) 875.167, (float) 896.5, (float) 149.833, (float) 896.5, (float) 149.833);
			// A single outline traces both arms of the plus. Each arm is about 170.7 wide (427.167
			// to 597.833) and 512 long (256.5 to 768.5), with rounded outer ends and square inner
			// corners. It winds like the minus bar, so it is painted inside the frame.
			path.MoveTo((float) 768.5, (float) 555.167);
			path.CubicTo((float) 768.5, (float) 555.167, (float) 768.5, (float) 469.833, (float) 768.5, (float) 469.833);
			path.CubicTo((float) 768.5, (float) 446.281, (float) 749.385, (float) 427.167, (float) 725.833, (float) 427.167);
			path.CubicTo((float) 725.833, (float) 427.167, (float) 597.833, (float) 427.167, (float) 597.833, (float) 427.167);
			path.CubicTo((float) 597.833, (float) 427.167, (float) 597.833, (float) 299.167, (float) 597.833, (float) 299.167);
			path.CubicTo((float) 597.833, (float) 275.615, (float) 578.719, (float) 256.5, (float) 555.167, (float) 256.5);
			path.CubicTo((float) 555.167, (float) 256.5, (float) 469.833, (float) 256.5, (float) 469.833, (float) 256.5);
			path.CubicTo((float) 446.281, (float) 256.5, (float) 427.167, (float) 275.615, (float) 427.167, (float) 299.167);
			path.CubicTo((float) 427.167, (float) 299.167, (float) 427.167, (float) 427.167, (float) 427.167, (float) 427.167);
			path.CubicTo((float) 427.167, (float) 427.167, (float) 299.167, (float) 427.167, (float) 299.167, (float) 427.167);
			path.CubicTo((float) 275.615, (float) 427.167, (float) 256.5, (float) 446.281, (float) 256.5, (float) 469.833);
			path.CubicTo((float) 256.5, (float) 469.833, (float) 256.5, (float) 555.167, (float) 256.5, (float) 555.167);
			path.CubicTo((float) 256.5, (float) 578.719, (float) 275.615, (float) 597.833, (float) 299.167, (float) 597.833);
			path.CubicTo((float) 299.167, (float) 597.833, (float) 427.167, (float) 597.833, (float) 427.167, (float) 597.833);
			path.CubicTo((float) 427.167, (float) 597.833, (float) 427.167, (float) 725.833, (float) 427.167, (float) 725.833);
			path.CubicTo((float) 427.167, (float) 749.385, (float) 446.281, (float) 768.5, (float) 469.833, (float) 768.5);
			path.CubicTo((float) 469.833, (float) 768.5, (float) 555.167, (float) 768.5, (float) 555.167, (float) 768.5);
			path.CubicTo((float) 578.719, (float) 768.5, (float) 597.833, (float) 749.385, (float) 597.833, (float) 725.833);
			path.CubicTo((float) 597.833, (float) 725.833, (float) 597.833, (float) 597.833, (float) 597.833, (float) 597.833);
			path.CubicTo((float) 597.833, (float) 597.833, (float) 725.833, (float) 597.833, (float) 725.833, (float) 597.833);
			path.CubicTo((float) 749.385, (float) 597.833, (float) 768.5, (float) 578.719, (float) 768.5, (float) 555.167);
			path.CubicTo((float) 768.5, (float) 555.167, (float) 768.5, (float) 555.167, (float) 768.5, (float) 555.167);
			// The fill rule matters here as well: under Winding, the frame and plus depend on the
			// inner square and the plus outline running opposite to the outer square.
			path.SetFillType(Path.FillType.Winding);
			c.DrawPath(path, paint);
			path.Dispose();
		}
		
	    #endregion
    }
}
