/*
 * An image showing a play icon that raises Tap when touched, through a tap gesture recognizer
 * added when it is built.
 */
using System;
using Xamarin.Forms;

namespace ChordGame
{
    public class PlayButton : Image
    {
        public event EventHandler Tap;
        /// <summary>
        /// Returns the control itself.
        /// </summary>
        public Image ButtonImage { get { return this; } }

        public PlayButton() : base()
        {
            SetupView();
        }

        private void SetupView()
        {
            Source = "play_button_icon.png";
            BackgroundColor = Color.Transparent;

            Aspect = Aspect.AspectFit;
            HorizontalOptions = LayoutOptions.Fill;
            VerticalOptions = LayoutOptions.Fill;
            AutomationId = "pause_button";

            var recognizer = new TapGestureRecognizer();
            recognizer.Tapped += OnTapped;

            GestureRecognizers.Add(recognizer);
        }

        public void OnTapped(Object sender, EventArgs e)
        {
            // Nothing happens with no subscribers. Otherwise Tap is raised with the button as
            // sender and empty args.
            if(Tap != null)
            {
                Tap(this, EventArgs.Empty);
            }
        }
    }
}
