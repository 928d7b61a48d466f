/*
 * List cell that shows the item's Text property in a white, vertically centred label with fixed
 * padding; each bound item must expose a property named Text.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class MenuItemCell : ViewCell
    {
        public MenuItemCell()
        {
            var label = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.1f),
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(Label.TextProperty, "Text");

            View = new StackLayout
            {
                Padding = new Thickness(30, 15, 10, 15),
                Children = { label }
            };
        }
    }
}
