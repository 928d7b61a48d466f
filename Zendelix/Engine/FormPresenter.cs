/*
 * Finds the page on top of the main page's navigation stack, falling back to the main page itself,
 * and shows alerts and the feedback dialog on it. When no page can be found, those two calls do
 * nothing. Toasts bypass the page and go straight to Android on the application context, and store
 * links open as market URIs.
 */
using System;
using System.Linq;
using Android.Widget;
using Xamarin.Forms;
using Zendelix.Dialogs;
using Zendelix.Services;

namespace Zendelix.Engine
{
    // Shows the engine's toasts, alerts and forms over the app's current page.
    public class FormPresenter
    {
        private readonly Workspace _workspace;
        private readonly ILocalization _localization;

        public FormPresenter(Workspace workspace, ILocalization localization)
        {
            _workspace = workspace;
            _localization = localization;
        }

        private static Page CurrentPage
        {
            get
            {
                var main = Xamarin.Forms.Application.Current?.MainPage;
                // The last entry of the navigation stack, or the main page when the stack is null
                // or empty.
                return main?.Navigation?.NavigationStack?.LastOrDefault() ?? main;
            }
        }

        public void ShowToast(string text, int duration, bool localize)
        {
            var shown = localize ? _localization.GetString(text) : text;
            // A duration above 2000 gives a long toast; 2000 or less gives a short one. For
            // example, 3500 is long and 1500 is short.
            Toast.MakeText(global::Android.App.Application.Context, shown, duration > 2000 ? ToastLength.Long : ToastLength.Short).Show();
        }

        public void ShowAlert(string title, string message)
        {
            // Title, message and button text are all resource keys that are localized before being
            // shown.
            CurrentPage?.DisplayAlert(_localization.GetString(title), _localization.GetString(message), _localization.GetString("OkLabel"));
        }

        public void ShowFeedback()
        {
            var page = CurrentPage;
            if (page != null)
            {
                // The dialog is pushed through the current page's Navigation and gets the shared
                // Workspace.
                SendFeedbackDialog.ShowDialog(_workspace, page.Navigation);
            }
        }

        public void OpenStorePage(string appId)
        {
            // The market: scheme is opened by the device's store app. The app id is appended
            // without escaping.
            Device.OpenUri(new Uri("market://details?id=" + appId));
        }
    }
}
