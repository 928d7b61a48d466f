/*
 * Returns the logical negation of a bound boolean for one-way bindings; converting back is not
 * supported and throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    /// <summary>
    /// Inverts a boolean value.
    /// </summary>
    public class PauseActiveConverter : IValueConverter
    {
        /// <summary>
        /// A null or non-bool value makes the cast throw.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => !(bool)value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
