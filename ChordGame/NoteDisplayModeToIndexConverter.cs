/*
 * Binding converter that casts the enum to its int value and back, so the picker's order must
 * follow the numeric values of NoteDisplayMode.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    // Note display mode <-> picker index; the picker lists Staff, Name.
    public class NoteDisplayModeToIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is NoteDisplayMode mode ? (int)mode : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Enum.IsDefined rejects indices with no matching member, such as -1 for no selection,
            // and these fall back to Staff.
            return value is int index && Enum.IsDefined(typeof(NoteDisplayMode), index) ? (NoteDisplayMode)index : NoteDisplayMode.Staff;
        }
    }
}
