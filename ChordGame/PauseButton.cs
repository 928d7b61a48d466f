/*
 * An Image that fills its slot, keeps its aspect ratio and turns taps from its own gesture
 * recognizer into a Tap event.
 */
using System;
using Xamarin.Forms;

namespace ChordGame
{
    public class PauseButton : Image
    {
        #region Properties

        public Image ButtonImage => this;

        #endregion

        #region Events

        public event EventHandler Tap;

        #endregion

        public PauseButton()
        {
            SetupView();
        }

        private void SetupView()
        {
            this.BackgroundColor = Color.Transparent;
            this.Aspect = Aspect.AspectFit;
            this.HorizontalOptions = LayoutOptions.Fill;
            this.VerticalOptions = LayoutOptions.Fill;

            this.AutomationId = "pause_button";
            var pauseButtonRecognizer = new TapGestureRecognizer();
            pauseButtonRecognizer.Tapped += OnTapped;
            this.GestureRecognizers.Add(pauseButtonRecognizer);
        }

        /// <summary>
        /// Raises Tap again with this control as sender and empty args, discarding the recognizer's
        /// own args. Nothing happens when no handler is attached.
        /// </summary>
        public void OnTapped(object sender, EventArgs e)
        {
            if (Tap != null)
            {
                Tap(this, EventArgs.Empty);
            }
        }

    }
}
