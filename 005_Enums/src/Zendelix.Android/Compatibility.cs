using Android.OS;

namespace Zendelix
{
    // Which Android API level the device has.
    public static class Compatibility
    {
        public static bool IsHoneycombAndGreater => (int)Build.VERSION.SdkInt >= 11;

        public static bool IsJellyBeanMr1AndGreater => (int)Build.VERSION.SdkInt >= 17;
    }
}
