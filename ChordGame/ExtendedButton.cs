/*
 * Extends the Forms button with tap and touch hooks that raise events, plus bindable Clickable and
 * AllCaps flags that both default to false. Touch-begin shrinks the button slightly and touch-end
 * restores full size, and each raises its event after the animation.
 */
using ChordGame;
using ChordGame.Droid;
using System;
using Xamarin.Forms;


namespace ChordGame
{
    public class ExtendedButton : Button
    {
        /// <summary>
        /// Percent change in scale on press: -5 gives 1 + (-5 / 100) = 0.95, a 5% shrink over 100
        /// ms.
        /// </summary>
        protected double _animationScale = -5;
        protected uint _animationSpeed = 100;

        public event EventHandler Tap;

        public bool Clickable
        {
            get => (bool)GetValue(ClickableProperty);
            set => SetValue(ClickableProperty, value);
        }

        public bool AllCaps
        {
            get { return (bool)GetValue(AllCapsProperty); }
            set { SetValue(AllCapsProperty, value); }
        }

        public AnimationType AnimationEffect;

        public virtual void OnTap(double positionX, double positionY)
        {
            Tap?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler TouchBegan;
        /// <summary>
        /// Async void, so callers cannot await it, and TouchBegan fires only after the scale
        /// animation has completed.
        /// </summary>
        public virtual async void OnTouchBegan(double positionX, double positionY)
        {
            await this.ScaleTo(1 + (_animationScale / 100), _animationSpeed, Easing.CubicOut);
            TouchBegan?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler TouchEnded;
        public virtual async void OnTouchEnded()
        {
            await this.ScaleTo(1.00, _animationSpeed, Easing.CubicOut);
            TouchEnded?.Invoke(this, EventArgs.Empty);
        }

        public static readonly BindableProperty ClickableProperty = BindableProperty.Create<ExtendedButton, bool>(p => p.Clickable, false);

        public static readonly BindableProperty AllCapsProperty = BindableProperty.Create<ExtendedButton, bool>(p => p.AllCaps, false);
    }
}
