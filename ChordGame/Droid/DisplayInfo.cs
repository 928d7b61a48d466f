/*
 * Supplies Android screen information to shared layout code. It picks values by the device's
 * screen-size bucket and scales font sizes and layout units up on every idiom other than phone.
 * GetSafeAreaInsets returns a zero Thickness.
 */
using Android.Content.Res;
using ChordGame.Models;
using Xamarin.Forms;

namespace ChordGame.Droid
{
    public class DisplayInfo : IDisplayInfo
    {
        private bool IsPhone => Device.Idiom == TargetIdiom.Phone;

        private float Factor => IsPhone ? 1.0f : 1.6f;

        public T GetValueForDisplaySize<T>(T def, T small, T normal, T large, T xlarge)
        {
            // Masking keeps only the size bits of ScreenLayout; an undefined size falls through to
            // def.
            var layout = MainActivity.Current.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask;

            switch (layout)
            {
                case ScreenLayout.SizeSmall:
                    return small;
                case ScreenLayout.SizeNormal:
                    return normal;
                case ScreenLayout.SizeLarge:
                    return large;
                case ScreenLayout.SizeXlarge:
                    return xlarge;
                default:
                    return def;
            }
        }

        public int CalculateFontSize(float scale)
        {
            // On a non-phone device, a scale of 1 gives 16 × 1.6 = 25.6, truncated to 25.
            return (int)(16f * Factor * scale);
        }

        public float PrepareXFUnit(float scale)
        {
            if (IsPhone)
            {
                return (scale / 2) * 2;
            }

            // Non-phone idioms get scale × 1.25, so 4 becomes 5; phones get the scale unchanged.
            return (scale / 2) * 2.5f;
        }

        public float PrepareBorder(float scale)
        {
            return PrepareXFUnit(scale);
        }

        public Thickness GetSafeAreaInsets()
        {
            return new Thickness();
        }
    }
}
