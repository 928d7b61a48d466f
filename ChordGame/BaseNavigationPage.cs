/*
 * Navigation page that gives the page and its bar one dark background colour and white bar text.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class BaseNavigationPage : NavigationPage
    {
        public BaseNavigationPage(Page page) : base(page)
        {
            BackgroundColor = Color.FromRgb(42, 34, 50);
            BarBackgroundColor = Color.FromRgb(42, 34, 50);
            BarTextColor = Color.White;
        }
    }
}
