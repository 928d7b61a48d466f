/*
 * Converts a string into an operating-system icon for display. "android", in any letter case,
 * gives the Android icon; any other value, including null, gives the Apple icon. The icon's size
 * is 6% of the screen height, converted from dp to pixels, and it is drawn again each time the
 * image source opens its stream. The conversion works one way only.
 */
using Zendelix.Helpers;
using System;
using System.Globalization;
using Zendelix.Graphics;

using Xamarin.Forms;

namespace ChordGame
{
    public class UserSourceConverter : IValueConverter
    {
        public static readonly UserSourceConverter Instance = new UserSourceConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var val = ((string)value)?.ToLowerInvariant();

            switch (val)
            {
                case "android":
                    return ImageSource.FromStream(
                        () => Elements.AndroidOS(
                            ScreenHelper.DpToPx(App.ScreenHeight * 0.06f)).ToStream()
                    );
                default:
                    return ImageSource.FromStream(
                        () => Elements.AppleOS(
                            ScreenHelper.DpToPx(App.ScreenHeight * 0.06f)).ToStream()
                    );
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter works one way only, and calling ConvertBack throws.
            throw new NotImplementedException();
        }
    }
}
