using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ChordGame;
using ChordGame.Droid;
using SkiaSharp;

namespace ChordGame
{
    public class InstrumentButton : RelativeLayout
    {
        public event EventHandler Tap;

        Frame _frame;

        public bool IsSelected
        {
            set
            {
                _frame.BorderColor = value ? Colors.MinorButtonColor : Color.Transparent;
            }
        }

        public InstrumentButton(string text, string imageName)
        {
            SetupView(text, imageName);
        }

        void SetupView(string text, string imageName)
        {
            BackgroundColor = Color.Transparent;

            HorizontalOptions = LayoutOptions.CenterAndExpand;
            VerticalOptions = LayoutOptions.CenterAndExpand;
            IsClippedToBounds = true;

            _frame = new Frame
            {
                BackgroundColor = Color.Transparent,
                CornerRadius = 15,
            };

            var image = new Image
            {
                Source = Images.ImageSourceFromFile(imageName),

                Aspect = Aspect.AspectFit
            };

            Children.Add(_frame,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent((p) => p.Width),
                Constraint.RelativeToParent((p) => p.Height * .75
            ));

            Children.Add(image,
                Constraint.Constant(10),
                Constraint.Constant(10),
                Constraint.RelativeToParent((p) => p.Width - 20),
                Constraint.RelativeToParent((p) => p.Height * .75 - 20)
            );

            var label = new Label
            {
                Text = text,
                TextColor = Color.White,
    #if __IOS__
                FontSize = FontService.Instance.GetFontSize(1.0f),
    #else
                FontSize = FontService.Instance.GetFontSize(1.15f),
    #endif
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };

            Children.Add(label,
                Constraint.Constant(0),
                Constraint.RelativeToView(_frame, (p, s) => s.Y + s.Height),
                Constraint.RelativeToParent((p) => p.Width),
                Constraint.RelativeToView(_frame, (p, s) => p.Height - (s.Y + s.Height))
            );

            var tap = new TapGestureRecognizer();
            tap.Tapped += OnTapped;
            GestureRecognizers.Add(tap);
        }

        public void OnTapped(object sender, EventArgs e)
        {
            Tap?.Invoke(this, EventArgs.Empty);
        }
    }
}
