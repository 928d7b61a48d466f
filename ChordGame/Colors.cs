/*
 * A shared palette built from hex RGB strings; the button colors mark cell state in BaseItemCell,
 * and BackgroundColor fills BasePage layouts.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public static class Colors
    {
        public static readonly Color MinorButtonColor = Color.FromHex("#3A4A6B");
        public static readonly Color MajorButtonColor = Color.FromHex("#F5A623");
        public static readonly Color BackgroundColor = Color.FromHex("#1E2A44");
        public static readonly Color DrawerBackgroundColor = Color.FromHex("#16203A");
    }
}
