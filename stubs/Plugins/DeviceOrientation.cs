// Stand-in for Plugin.DeviceOrientation: keeps the last orientation the activity reported.
using Plugin.DeviceOrientation.Abstractions;

namespace Plugin.DeviceOrientation.Abstractions
{
    public enum DeviceOrientations
    {
        Undefined,
        Landscape,
        Portrait
    }
}

namespace Plugin.DeviceOrientation
{
    public class DeviceOrientationImplementation
    {
        public static DeviceOrientations CurrentOrientation { get; private set; }

        /// <summary>
        /// Ignores isForceNotify and raises no event; the plugin raises OrientationChanged on
        /// changes.
        /// </summary>
        public static void NotifyOrientationChange(Android.Content.Res.Orientation newOrientation, bool isForceNotify = false)
        {
            CurrentOrientation = newOrientation == Android.Content.Res.Orientation.Landscape ? DeviceOrientations.Landscape
                : newOrientation == Android.Content.Res.Orientation.Portrait ? DeviceOrientations.Portrait
                : DeviceOrientations.Undefined;
        }
    }
}
