/*
 * Turns a logged-in flag into the label for the next action: the logout label when true, the login
 * label when false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    public class LoginLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value makes this unboxing throw.
            var isLoggedIn = (bool) value;

            if (isLoggedIn) return AppResources.LogoutLabel;

            return AppResources.LoginLabel;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
