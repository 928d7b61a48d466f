/*
 * Maps a paused flag to an icon file: paused shows the play icon and running shows the pause icon.
 * It works one way only, and the value must be a bool.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    public class PauseButtonStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isPaused = (bool)value;
            return isPaused ? "play_button_icon.png" : "pause_button_icon.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
