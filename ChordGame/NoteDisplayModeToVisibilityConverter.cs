using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    // The clef choice is shown only when the notes are shown on the staff.
    public class NoteDisplayModeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only NoteDisplayMode.Staff gives true; null or any other type gives false.
            return value is NoteDisplayMode mode && mode == NoteDisplayMode.Staff;
        }

        /// <summary>
        /// One-way only; a two-way binding would throw here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
