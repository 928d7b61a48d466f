/*
 * A list cell that shows one past game result, with the score on the left and the date on the
 * right, both in white text sized through FontService at scale 1.05. SetupView creates the labels
 * and SetupBindings then binds them to a GameResultItem context, so the constructor must call them
 * in that order.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class GameResultCell : ViewCell
    {
        private Label scoreLabel;
        private Label dateLabel;

        public GameResultCell()
        {
            this.SetupView();
            this.SetupBindings();
        }

        private void SetupView()
        {
            var layout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            this.View = layout;

            this.scoreLabel = new Label()
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.05f),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            layout.Children.Add(this.scoreLabel);

            // EndAndExpand lets this label take the spare width and pushes it to the right edge,
            // away from the score label.
            this.dateLabel = new Label()
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.05f),
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            layout.Children.Add(this.dateLabel);
        }

        private void SetupBindings()
        {
            this.scoreLabel.SetBinding<GameResultItem>(Label.TextProperty, vm => vm.Score);
            // The date goes through DateConverter for display; the binding is OneWay because the
            // converter cannot convert back.
            this.dateLabel.SetBinding<GameResultItem>(Label.TextProperty, vm => vm.Date, BindingMode.OneWay, new DateConverter());
        }
    }
}
