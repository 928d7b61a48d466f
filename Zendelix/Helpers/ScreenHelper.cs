/*
 * Static Android display helpers built on Application.Context. They compute a touch slop threshold
 * once, find the device's natural orientation, and convert dp or sp values to pixels for single
 * values, arrays and sizes.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Java.Interop;
using System.Drawing;

namespace Zendelix.Helpers
{
	public static class ScreenHelper
	{
		/// <summary>
		/// Set once in the static constructor: three times the system's scaled touch slop on API 17
		/// (JellyBeanMr1) and above, five times below it.
		/// </summary>
		public static float CustomTouchSlop;

		static ScreenHelper ()
		{
			using (var viewConfiguration = ViewConfiguration.Get (Application.Context)) {
				if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.JellyBeanMr1) {
					CustomTouchSlop = viewConfiguration.ScaledTouchSlop * 3;
				} else {
					CustomTouchSlop = viewConfiguration.ScaledTouchSlop * 5;
				}
			}
		}

		public static Orientation GetDeviceDefaultOrientation ()
		{
			var context = Application.Context;
			// GetSystemService returns a Java object, so JavaCast is needed to get IWindowManager.
			var wManager = context.GetSystemService ("window").JavaCast<IWindowManager> ();
			var config = context.Resources.Configuration;
			var rotation = wManager.DefaultDisplay.Rotation;

			// A landscape configuration at 0 or 180 degrees, or a portrait one at 90 or 270, means
			// the natural orientation is landscape. For example, a tablet held landscape at
			// Rotation0 returns Landscape.
			if (((rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180) && config.Orientation == Orientation.Landscape)
				|| ((rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270) && config.Orientation == Orientation.Portrait)) {
				return Orientation.Landscape;
			} else {
				return Orientation.Portrait;
			}
		}

		public static float DpToPx (float size)
		{
			// Scales by display density; for example, 10 dp at density 2.0 gives 20 px.
			return TypedValue.ApplyDimension (ComplexUnitType.Dip, size, Application.Context.Resources.DisplayMetrics);
		}

		public static float SpToPx (float size)
		{
			// Like dp, but also scaled by the user's font size setting.
			return TypedValue.ApplyDimension (ComplexUnitType.Sp, size, Application.Context.Resources.DisplayMetrics);
		}

		public static float[] DpArrayToPxArray (float[] dpArray)
		{
			// Returns a new array of the same length, leaving the input unchanged.
			float[] pxArray = new float[dpArray.Length];
			for (int i = 0; i < dpArray.Length; ++i) {
				pxArray [i] = DpToPx (dpArray [i]);
			}
			return pxArray;
		}

		public static float[] SpArrayToPxArray (float[] spArray)
		{
			float[] pxArray = new float[spArray.Length];
			for (int i = 0; i < spArray.Length; ++i) {
				pxArray [i] = SpToPx (spArray [i]);
			}
			return pxArray;
		}

		public static SizeF DpSizeFToPxSizeF (SizeF dpSizeF)
		{
			return new SizeF (DpToPx (dpSizeF.Width), DpToPx (dpSizeF.Height));
		}

	}
}
