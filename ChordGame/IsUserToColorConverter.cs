/*
 * Converts a boolean into a row background color: true gives the app's major button color and
 * false gives transparent, with no conversion back.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
	public class IsUserToColorConverter : IValueConverter
	{
		/// <summary>
		/// One shared instance serves every binding because the converter keeps no state.
		/// </summary>
		public static readonly IsUserToColorConverter Instance = new IsUserToColorConverter();

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value must be a boxed bool; null or any other type makes the cast throw.
			return (bool)value ? Colors.MajorButtonColor : Color.Transparent;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
