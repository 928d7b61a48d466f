using System;
using Android.OS;

namespace Zendelix.Engine.AndroidEx
{
    // Which Android API level and which store the device has.
    public static class Compatibility
    {
        /// <summary>
        /// Level 11 is Honeycomb; the level is cast to int so it compares as a number.
        /// </summary>
        public static bool IsHoneycombAndGreater => (int)Build.VERSION.SdkInt >= 11;

        public static bool IsJellyBeanMr1AndGreater => Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1;

        // Amazon's devices (Kindle, Fire) get their apps from Amazon's store, not Google Play.
        public static bool IsForAmazon()
        {
            // The manufacturer's name is compared without regard to case.
            return string.Equals(Build.Manufacturer, "Amazon", StringComparison.OrdinalIgnoreCase);
        }
    }
}
