/*
 * Extends the Forms picker with a bindable border color that defaults to black and is stored
 * through BorderColorProperty.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class CustomPicker : Picker
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create<CustomPicker, Color>(p => p.BorderColor, Color.Black);
        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
    }
}
