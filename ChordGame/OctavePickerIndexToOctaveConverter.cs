/*
 * Binding converter that shifts by FirstOctave in each direction: octave 4 becomes index 2, and
 * index 2 becomes octave 4.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    // Octave <-> picker index; the pickers list the octaves from 2 up.
    public class OctavePickerIndexToOctaveConverter : IValueConverter
    {
        const int FirstOctave = 2;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert does not clamp, so octave 1 gives index -1, and a value that is not an int
            // gives 0.
            return value is int octave ? octave - FirstOctave : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A negative index, such as no selection, gives the first octave, 2.
            return value is int index && index >= 0 ? index + FirstOctave : FirstOctave;
        }
    }
}
