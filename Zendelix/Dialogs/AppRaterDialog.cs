/*
 * Shows a popup that walks the user through a short rating conversation in steps held in _mode. It
 * opens by asking whether the user likes the app: "yes" moves to the rate step and "no" moves to
 * the feedback step. UpdateMode relabels the single label and both buttons for the current step.
 * In the second step either button reports the answer to AppRater, logs an analytics event with
 * the parent object and closes the popup. Accepting feedback then opens SendFeedbackDialog, and
 * accepting a rating calls Workspace.Rate; ShowRater builds the dialog only inside the callback it
 * passes to AppRater.DoAction.
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Zendelix.Helper;
using Zendelix.Services;
using Xamarin.Forms;
using Button = Xamarin.Forms.Button;

namespace Zendelix.Dialogs
{
    public class AppRaterDialog : PopupPage
    {
        #region enums

        /// <summary>
        /// LikeApp is the starting step; LeaveFeedback and RateApp are reached from it, and each
        /// closes the dialog on either answer.
        /// </summary>
        private enum Mode
        {
            LikeApp = 1,
            LeaveFeedback = 2,
            RateApp = 3,
        }

        #endregion

        #region fields

        private Label _label;
        private Button _yes;
        private Button _no;

        private Color _backgroundColor;
        private Color _textColor;

        private Mode _mode;

        private ILocalization _localization;
        private AppRater _appRater;
        private Workspace _workspace;

        /// <summary>
        /// Passed unchanged to every Analytics.TrackEvent call as the event's source.
        /// </summary>
        private object _parent;

        #endregion

        #region c'tor

        public AppRaterDialog(ILocalization localization, AppRater appRater, Workspace workspace, object parent)
        {
            // The buttons invert the panel's colours: a white background with orange text, on an
            // orange panel with white text.
            _backgroundColor = Color.FromRgb(243, 152, 18);
            _textColor = Color.White;

            _localization = localization;
            _appRater = appRater;
            _workspace = workspace;
            _parent = parent;

            _mode = Mode.LikeApp;

            _label = new Label
            {
                TextColor = _textColor,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            };

            _yes = new Button
            {
                WidthRequest = 150,
                BackgroundColor = _textColor,
                FontAttributes = FontAttributes.Bold,
                TextColor = _backgroundColor
            };
            _yes.Clicked += YesClicked;

            _no = new Button
            {
                WidthRequest = 150,
                BackgroundColor = _textColor,
                FontAttributes = FontAttributes.Bold,
                TextColor = _backgroundColor
            };
            _no.Clicked += NoClicked;

            StackLayout buttonStackLayout = new StackLayout
            {
                Padding = new Thickness(0, 15, 0, 0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Children =
                {
                    _yes,
                    _no
                }
            };

            StackLayout mainStackLayout = new StackLayout
            {
                Padding = new Thickness(30),
                Margin = new Thickness(15),
                WidthRequest = 400,
                BackgroundColor = _backgroundColor,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    _label,
                    buttonStackLayout
                }
            };

            // Must run after the label and buttons exist, since it sets their text for the initial
            // LikeApp step.
            UpdateMode();
            Content = mainStackLayout;

            // On open the popup scales from 1.2 down into place, and on close it scales to 0.8,
            // both centred.
            Animation = new ScaleAnimation
            {
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true,
                PositionIn = MoveAnimationOptions.Center,
                PositionOut = MoveAnimationOptions.Center,
                ScaleIn = 1.2f,
                ScaleOut = 0.8f,
            };
        }

        #endregion

        #region selectors

        /// <summary>
        /// In the first step an answer only switches the step and keeps the popup open, while any
        /// answer in a second step closes it.
        /// </summary>
        private async void YesClicked(object sender, EventArgs e)
        {
            switch (_mode)
            {
                case Mode.LikeApp:
                {
                    _mode = Mode.RateApp;
                    UpdateMode();

                    break;
                }

                case Mode.LeaveFeedback:
                {
                    _appRater.OnFeedbackTapped(true);

                    Analytics.TrackEvent(_parent, "AppRater Feedback");

                    // The rater popup is closed before the feedback popup is pushed, so the
                    // feedback dialog replaces it rather than stacking on top.
                    await Navigation.PopPopupAsync();

                    // The feedback dialog's dependencies are resolved from the container at this
                    // point, not taken from fields of this dialog.
                    SendFeedbackDialog dialog = new SendFeedbackDialog(Container.Instance.Resolve<ILocalization>(),
                        Container.Instance.Resolve<Workspace>(),
                        Container.Instance.Resolve<ServiceClient>());

                    await Navigation.PushPopupAsync(dialog);
                    break;
                }

                case Mode.RateApp:
                {
                    _appRater.OnRateAppTapped(true);

                    Analytics.TrackEvent(_parent, "AppRater Rate");

                    // Rating is triggered before the popup closes.
                    _workspace.Rate();
                    await Navigation.PopPopupAsync();
                    break;
                }
            }
        }

        /// <summary>
        /// Declining in a second step reports false to AppRater, the counterpart of the true
        /// reported by YesClicked.
        /// </summary>
        private async void NoClicked(object sender, EventArgs e)
        {
            switch (_mode)
            {
                case Mode.LikeApp:
                {
                    _mode = Mode.LeaveFeedback;
                    UpdateMode();

                    break;
                }

                case Mode.LeaveFeedback:
                {
                    _appRater.OnFeedbackTapped(false);

                    Analytics.TrackEvent(_parent, "AppRater Feedback Cancel");

                    await Navigation.PopPopupAsync();
                    break;
                }

                case Mode.RateApp:
                {
                    _appRater.OnRateAppTapped(false);

                    Analytics.TrackEvent(_parent, "AppRater Rate Cancel");

                    await Navigation.PopPopupAsync();
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Each step sets all three texts, so switching steps leaves no stale text. The yes button
        /// reads "yes!" in the first two steps and the "rate" string in the last.
        /// </summary>
        private void UpdateMode()
        {
            switch (_mode)
            {
                case Mode.LikeApp:
                {
                    _label.Text = _localization.GetString("apprater_do_you_like_app");
                    _yes.Text = $"{_localization.GetString("yes")}!";
                    _no.Text = _localization.GetString("no");
                    break;
                }

                case Mode.LeaveFeedback:
                {
                    _label.Text = _localization.GetString("apprater_provide_feedback");
                    _yes.Text = $"{_localization.GetString("yes")}!";
                    _no.Text = _localization.GetString("apprater_dontshow");
                    break;
                }

                case Mode.RateApp:
                {
                    _label.Text = _localization.GetString("apprater_rate_app");
                    _yes.Text = _localization.GetString("rate");
                    _no.Text = _localization.GetString("apprater_dontshow");
                    break;
                }
            }
        }

        // Statics

        public static void ShowRater(object parent, INavigation navigation)
        {
            // The dialog is only constructed and pushed inside the callback handed to DoAction, so
            // whether and when it appears depends on that call. The push is started without being
            // awaited.
            AppRater appRater = Container.Instance.Resolve<AppRater>();

            appRater.DoAction(() =>
            {
                Analytics.TrackEvent(parent, "AppRater Rate Main");

                // The dialog resolves its own AppRater from the container instead of reusing the
                // instance resolved above.
                AppRaterDialog dialog = new AppRaterDialog(
                    Container.Instance.Resolve<ILocalization>(),
                    Container.Instance.Resolve<AppRater>(),
                    Container.Instance.Resolve<Workspace>(),
                    parent);

                navigation.PushPopupAsync(dialog);
            });
        }
    }
}
