/*
 * An overlay that shows a correct or incorrect icon after an answer. Both icons are stacked in the
 * centre at 20% of the layout's height and are hidden by a scale of 0. ShowPopup makes the layout
 * visible and scales the chosen icon up to full size, vibrating on a wrong answer. Hide only
 * clears visibility.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ChordGame
{
    public class ResultPopup : RelativeLayout
    {
        #region View Beheaviors

        private Image correctIcon;
        private Image incorrectIcon;

        #endregion

        public ResultPopup()
        {
            SetupView();
        }

        public void Hide()
        {
            IsVisible = false;
        }

        #region Private Methods

        private void SetupView()
        {
            IsClippedToBounds = true;
            InputTransparent = false;
            BackgroundColor = new Color(0, 0, 0, 0.01);

            correctIcon = new Image { Source = Images.ImageSourceFromFile("correct_popup_icon.png"), Aspect = Aspect.AspectFit};
            correctIcon.AnchorX = 0.5;
            correctIcon.AnchorY = 0.5;
            correctIcon.Scale = 0;
            // Centring uses the icon's own size, which is unknown until it is laid out, so the
            // SizeChanged handler below runs the layout again. Example: in a 500 by 1000 parent
            // the icon is 200 square and sits at x 150, y 400.
            Children.Add(
                correctIcon,
                Constraint.RelativeToParent(p => (p.Width - correctIcon.Width) / 2),
                Constraint.RelativeToParent(p => (p.Height - correctIcon.Height) / 2),
                Constraint.RelativeToParent(p => p.Height * 0.2),
                Constraint.RelativeToParent(p => p.Height * 0.2));
            correctIcon.SizeChanged += (sender, e) =>
            {
                ForceLayout();
            };

            incorrectIcon = new Image { Source = Images.ImageSourceFromFile("incorrect_popup_icon.png"), Aspect = Aspect.AspectFit };
            incorrectIcon.AnchorX = 0.5;
            incorrectIcon.AnchorY = 0.5;
            incorrectIcon.Scale = 0;
            Children.Add(
                incorrectIcon,
                Constraint.RelativeToParent(p => (p.Width - incorrectIcon.Width) / 2),
                Constraint.RelativeToParent(p => (p.Height - incorrectIcon.Height) / 2),
                Constraint.RelativeToParent(p => p.Height * 0.2),
                Constraint.RelativeToParent(p => p.Height * 0.2));
            incorrectIcon.SizeChanged += (sender, e) =>
            {
                ForceLayout();
            };
        }

        public async Task ShowPopup(bool isCorrect)
        {
            // Both scales go back to 0 so that only the chosen icon appears, even after an earlier
            // show.
            correctIcon.Scale = 0;
            incorrectIcon.Scale = 0;
            IsVisible = true;
            ForceLayout();
            if (isCorrect)
            {
                // The await finishes when the 250 ms animation does.
                await correctIcon.ScaleTo(1f, 250, Easing.SpringOut);
            }
            else
            {
                // A vibration failure is logged, and the animation still plays.
                try
                {
                    DependencyService.Get<IVibrator>().Vibrate(50);
                }
                catch (Exception ex)
                {
                    Zendelix.Services.Logger.Error(ex);
                }
                await incorrectIcon.ScaleTo(1f, 250, Easing.BounceOut);
            }
        }
        #endregion;
    }
}
