/*
 * A confirmation popup that shows a description with two buttons and reports the choice to a
 * callback. The callback receives 1 for the first (ok) button and 0 for the second (cancel)
 * button, and then the popup removes itself from the navigation stack.
 */
using System;
using System.Drawing;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Zendelix.Dialogs
{
    public class TwoButtonsDialog : PopupPage
    {
        readonly Xamarin.Forms.Color _backgroundColor = Xamarin.Forms.Color.FromRgb(243, 152, 18);
        readonly Xamarin.Forms.Color _textColor = Xamarin.Forms.Color.White;

        Label _label;
        Button _yes;
        Button _no;

        /// <summary>
        /// The callback receives the button code: 1 or 0.
        /// </summary>
        Action<int> _action;
        object _parent;

        /// <summary>
        /// The ok and cancel strings become the button captions in that order, so the left button
        /// always reports 1.
        /// </summary>
        public TwoButtonsDialog(string title, string description, string ok, string cancel, Action<int> action, object parent)
        {
            _parent = parent;
            _action = action;

            _label = new Label { TextColor = _textColor, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center, Text = description };

            _yes = new Button { WidthRequest = 150, BackgroundColor = _textColor, FontAttributes = FontAttributes.Bold, TextColor = _backgroundColor, Text = ok };
            _yes.Clicked += YesClicked;

            _no = new Button { WidthRequest = 150, BackgroundColor = _textColor, FontAttributes = FontAttributes.Bold, TextColor = _backgroundColor, Text = cancel };
            _no.Clicked += NoClicked;


            var container = new StackLayout { Padding = new Thickness(0, 15, 0, 0), Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Children = { _yes, _no } };

            var messageContainer = new StackLayout { Padding = new Thickness(30), Margin = new Thickness(15), WidthRequest = 400, BackgroundColor = _backgroundColor, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Orientation = StackOrientation.Vertical, Children = { _label, container } };

            this.Content = messageContainer;

            Animation = new Rg.Plugins.Popup.Animations.ScaleAnimation
            {
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Xamarin.Forms.Easing.SinOut,
                EasingOut = Xamarin.Forms.Easing.SinIn,
                HasBackgroundAnimation = true,
                PositionIn = Rg.Plugins.Popup.Enums.MoveAnimationOptions.Center,
                PositionOut = Rg.Plugins.Popup.Enums.MoveAnimationOptions.Center,
                ScaleIn = 1.2,
                ScaleOut = 0.8
            };
        }

        async void YesClicked(object sender, EventArgs e)
        {
            // The callback runs before the pop is awaited, so it executes while the popup is still
            // on the navigation stack.
            _action(1);
            await this.Navigation.PopPopupAsync();
        }

        async void NoClicked(object sender, EventArgs e)
        {
            _action(0);
            await this.Navigation.PopPopupAsync();
        }

    }
}
