/*
 * Binding converter between an IntervalType and a picker index, where the Orders array defines the
 * mapping: Asc is 0, Desc is 1 and Both is 2.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Zendelix.Enums;

namespace ChordGame
{
    // Interval order <-> picker index; the picker lists Ascending, Descending.
    public class OrderToIndexConverter : IValueConverter
    {
        static readonly IntervalType[] Orders = { IntervalType.Asc, IntervalType.Desc, IntervalType.Both };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not an IntervalType gives 0, and a type that is not in Orders gives
            // -1.
            return value is IntervalType order ? Array.IndexOf(Orders, order) : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An index that is out of range or not an int falls back to Asc.
            return value is int index && index >= 0 && index < Orders.Length ? Orders[index] : IntervalType.Asc;
        }
    }
}
