// Stand-in for ImageCircle.Forms.Plugin: an image drawn as a circle (the shape is the renderer's).
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
    public class CircleImage : Image
    {
    }
}

namespace ImageCircle.Forms.Plugin.Droid
{
    // The plug-in's Android renderer; only its start-up call is used.
    public class ImageCircleRenderer
    {
        public static bool IsInitialized { get; private set; }

        public static void Init()
        {
            IsInitialized = true;
        }
    }
}
