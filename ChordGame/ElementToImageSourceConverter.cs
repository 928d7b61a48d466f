using Zendelix.Graphics;
using static Zendelix.Graphics.Elements;
using Zendelix.Helpers;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame
{
    /// <summary>
    /// Converts an Element value to an Image. <see cref="GetIconDelegate"/> should be the icon source for this convert
    /// </summary>
    public class ElementToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// The value must be a GetIconDelegate. The icon is drawn at 35 dp converted to pixels, and
        /// each stream request re-encodes that same icon.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var getIcon = (GetIconDelegate)value;
            var icon = getIcon(ScreenHelper.DpToPx(35));
            return ImageSource.FromStream(() => icon.ToStream());
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This converter is one-way only.
            throw new NotImplementedException();
        }
    }
}
