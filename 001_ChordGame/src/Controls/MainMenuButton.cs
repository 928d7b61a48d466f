using Xamarin.Forms;

namespace ChordGame
{
    public class MainMenuButton : GameButton
    {
        public MainMenuButton(string text)
        {
            Text = text;
            BackgroundColor = Colors.MinorButtonColor;

            var recognizer = new TapGestureRecognizer();
            recognizer.Tapped += (sender, e) => OnTap(0, 0);
            GestureRecognizers.Add(recognizer);
        }
    }
}
