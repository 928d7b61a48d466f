/*
 * Holds one game result, plus a converter that formats its date with DataFormatter.FromNow.
 */
using System;
using System.Globalization;
using Zendelix.Engine;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
    public class GameResultItem
    {
        public int Score { get; set; }
        public DateTime Date { get; set; }
    }

    public class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws if the binding supplies null or a value that is not a DateTime;
            // ToLocalTime treats a value of Unspecified kind as UTC.
            var date = (DateTime)value;

            return Container.Instance.Resolve<DataFormatter>().FromNow(date.ToLocalTime());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
