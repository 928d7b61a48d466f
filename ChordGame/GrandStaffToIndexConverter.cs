/*
 * Two-way binding converter between a ClefType and a picker index, where the order of the Clefs
 * array defines the index of each clef.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Zendelix.Services;

namespace ChordGame
{
    // Clef <-> picker index; the pickers list Treble, Bass (and Treble and Bass).
    public class GrandStaffToIndexConverter : IValueConverter
    {
        static readonly ClefType[] Clefs = { ClefType.Treble, ClefType.Bass, ClefType.Both };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a ClefType gives 0, and a clef that is not in Clefs gives -1.
            return value is ClefType clef ? Array.IndexOf(Clefs, clef) : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An index that is not an int or is out of range, such as -1 for no selection, falls
            // back to Treble. Index 2 gives Both.
            return value is int index && index >= 0 && index < Clefs.Length ? Clefs[index] : ClefType.Treble;
        }
    }
}
