/*
 * Formats a whole number of seconds as two-digit minutes and seconds: 90 gives 01:30 and 45 gives
 * 00:45. Minutes past 99 simply take more digits, so 6000 gives 100:00.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    public class TimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int totalSeconds = (int)value;
            return $"{totalSeconds / 60:00}:{totalSeconds % 60:00}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
