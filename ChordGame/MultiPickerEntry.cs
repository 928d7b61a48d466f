/*
 * Read-only, tappable field. The owner sets the shown text through SetEntryValue and the tap
 * action through SetTapCommand; nothing here is bound.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ChordGame
{
    // A field showing the chosen values; tapping it runs the command that opens the choice.
    public class MultiPickerEntry : ContentView
    {
        readonly Label _valueLabel;
        /// <summary>
        /// A single recognizer is created up front and attached in the constructor, so
        /// SetTapCommand only swaps its command. A null command leaves taps doing nothing.
        /// </summary>
        readonly TapGestureRecognizer _tapRecognizer = new TapGestureRecognizer();

        public MultiPickerEntry()
        {
            _valueLabel = new Label
            {
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.1f),
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalTextAlignment = TextAlignment.Center
            };
            Content = new StackLayout
            {
                Padding = new Thickness(10),
                BackgroundColor = Colors.MinorButtonColor,
                Children = { _valueLabel }
            };
            GestureRecognizers.Add(_tapRecognizer);
        }

        public void SetTapCommand(ICommand command)
        {
            _tapRecognizer.Command = command;
        }

        public void SetEntryValue(string value)
        {
            _valueLabel.Text = value;
        }
    }
}
