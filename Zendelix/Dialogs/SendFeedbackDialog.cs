/*
 * A popup page that collects a free-text description and an email address and sends them, together
 * with workspace diagnostic info, through the service client. The whole layout is built once in
 * the constructor, and the static ShowDialog resolves the three dependencies from the shared
 * container and pushes the page. On send, a null result leaves the form in place and re-enables
 * the button. On success, the content is swapped for a thank-you message and the popup closes
 * itself one second later. Analytics events mark creation, the start of a send, a successful send
 * and a cancel.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Zendelix.Helper;
using Zendelix.Services;
using Xamarin.Forms;

namespace Zendelix.Dialogs
{
    public class SendFeedbackDialog : PopupPage
    {
        /// <summary>
        /// The orange fill is used for the container and, reversed, as the text colour of the white
        /// buttons.
        /// </summary>
        readonly Xamarin.Forms.Color _backgroundColor = Xamarin.Forms.Color.FromRgb(243, 152, 18);
        readonly Xamarin.Forms.Color _textColor = Xamarin.Forms.Color.White;

        Label _label;
        Editor _text;
        Entry _emailInput;

        Button _sendFeedback;
        Button _cancel;

        ILocalization _localization;
        Workspace _workspace;
        ServiceClient _serviceClient;

        /// <summary>
        /// The dependencies are stored before any control is built, because the labels and later
        /// the thank-you text read their strings from the localization service.
        /// </summary>
        public SendFeedbackDialog(ILocalization localization, Workspace workspace, ServiceClient serviceClient)
        {
            _localization = localization;
            _workspace = workspace;
            _serviceClient = serviceClient;

            // One font size and margin are shared by all controls; the outer container uses margin
            // * 5, so 3 * 5 = 15 for both padding and margin.
            var fontSize = 12;
            var margin = 3;

            var descriptionLabel = new Label { TextColor = _textColor, FontSize = fontSize, FontAttributes = FontAttributes.Bold, Text = localization.GetString("description"), HorizontalTextAlignment = TextAlignment.Start };
            _text = new Editor { HeightRequest = 80, FontSize = fontSize, BackgroundColor = Xamarin.Forms.Color.White, HorizontalOptions = LayoutOptions.FillAndExpand, TextColor = Xamarin.Forms.Color.Black, Margin = new Thickness(0, margin, 0, margin) };

            var emailLabel = new Label { TextColor = _textColor, FontSize = fontSize, FontAttributes = FontAttributes.Bold, Text = localization.GetString("email"), HorizontalTextAlignment = TextAlignment.Start };
            _emailInput = new Entry { BackgroundColor = Xamarin.Forms.Color.White, FontSize = fontSize, HorizontalOptions = LayoutOptions.FillAndExpand, TextColor = Xamarin.Forms.Color.Black, Margin = new Thickness(0, margin, 0, margin) };

            _sendFeedback = new Button { WidthRequest = 130, BackgroundColor = _textColor, FontAttributes = FontAttributes.Bold, FontSize = fontSize, TextColor = _backgroundColor, Text = localization.GetString("send_feedback") };
            _sendFeedback.Clicked += SendFeedback_Clicked;

            _cancel = new Button { WidthRequest = 130, FontSize = fontSize, BackgroundColor = _textColor, FontAttributes = FontAttributes.Bold, TextColor = _backgroundColor, Text = localization.GetString("cancel") };
            _cancel.Clicked += Cancel_Clicked;

            var bottomButtonsContainer = new StackLayout { Padding = new Thickness(0, margin, 0, 0), Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Children = { _sendFeedback, _cancel } };

            var messageContainer = new StackLayout { Padding = new Thickness(margin * 5), Margin = new Thickness(margin * 5), WidthRequest = 400, BackgroundColor = _backgroundColor, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Orientation = StackOrientation.Vertical, Children = { descriptionLabel, _text, emailLabel, _emailInput, bottomButtonsContainer } };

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

            // The "Shown" event fires when the instance is constructed, not when it is pushed.
            Analytics.TrackEvent(this, "SendFeedbackDialog.Shown");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Focus goes to the description editor so typing can start at once.
            _text.Focus();
        }

        /// <summary>
        /// The whole page content is replaced, so the inputs and both buttons are no longer shown
        /// once this runs.
        /// </summary>
        void ShowSentMessage()
        {
            var label = new Label { TextColor = _textColor, FontAttributes = FontAttributes.Bold, Text = _localization.GetString("thank_you"), HorizontalTextAlignment = TextAlignment.Center };
            var messageContainer = new StackLayout { Padding = new Thickness(30), Margin = new Thickness(15), WidthRequest = 400, BackgroundColor = _backgroundColor, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Orientation = StackOrientation.Vertical, Children = { label } };

            this.Content = messageContainer;
        }

        async void SendFeedback_Clicked(object sender, EventArgs e)
        {
            Analytics.TrackEvent(this, "SendFeedbackDialog.BeginSend");

            var description = " Email: " + _emailInput.Text + "\r\nDescription:\r\n" + _text.Text + "\r\n\r\n" + _workspace.GetDiagnosticInfo(true);

            // The button is disabled for the duration of the await so repeated taps cannot start a
            // second send.
            _sendFeedback.IsEnabled = false;
            // A null result counts as failure: the button is re-enabled and the typed text stays,
            // so the user can retry.
            if (await _serviceClient.SendFeedback(description) == null)
            {
                _sendFeedback.IsEnabled = true;
                return;
            }

            Analytics.TrackEvent(this, "SendFeedbackDialog.Sent");
            ShowSentMessage();
            // The one-second wait keeps the thank-you message visible before the popup is removed.
            await Task.Delay(1000);
            await this.Navigation.PopPopupAsync();
        }

        async void Cancel_Clicked(object sender, EventArgs e)
        {
            Analytics.TrackEvent(this, "SendFeedbackDialog.Cancel");

            await this.Navigation.PopPopupAsync();
        }

        /// <summary>
        /// The parent argument is not passed on to the dialog.
        /// </summary>
        public static async Task ShowDialog(object parent, INavigation navigation)
        {
            var dialog = new SendFeedbackDialog(Container.Instance.Resolve<ILocalization>(), Container.Instance.Resolve<Workspace>(), Container.Instance.Resolve<ServiceClient>());
            await navigation.PushPopupAsync(dialog);
        }

    }
}
