/*
 * A GameButton that takes its text from the constructor and uses the minor button colour as its
 * background.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class MainMenuButton : GameButton
    {
        public MainMenuButton(string text)
        {
            Text = text;
            BackgroundColor = Colors.MinorButtonColor;
        }
    }
}
