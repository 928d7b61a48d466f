/*
 * Holds the profile and app ids given at construction and passes the engine's UI requests (toast,
 * alert, feedback, store page) on to FormPresenter. While no presenter is set, those requests are
 * dropped silently. OnMainFormInit records the main activity, and OnNetworkConnected re-raises
 * network arrival as NetworkConnected. EnsureUserId decides whether a score can be tied to
 * someone, storing a local id in the settings store when needed. GetDiagnosticInfo builds a short
 * text report.
 */
using System;
using System.Text;
using Android.App;
using Zendelix.Engine;

namespace Zendelix.Services
{
    // The app's context for the engine: profile, app ids, and the forms it shows.
    public class Workspace
    {
        /// <summary>
        /// Settings key of the local id. EnsureUserId writes it only while no non-empty value is
        /// stored.
        /// </summary>
        private const string LocalUserIdKey = "local_user_id";

        public Workspace(Profile profile, string appName, string appNameId)
        {
            Profile = profile;
            AppName = appName;
            AppNameId = appNameId;
        }

        public event EventHandler NetworkConnected;

        public Profile Profile { get; }

        public string AppName { get; }

        public string AppNameId { get; }

        public string FeedbackEmail { get; set; }

        /// <summary>
        /// Can be set after construction. Until then, every UI call below does nothing.
        /// </summary>
        public FormPresenter FormPresenter { get; set; }

        public Activity MainForm { get; private set; }

        public void OnMainFormInit(Activity activity)
        {
            MainForm = activity;
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread before this returns.
        /// </summary>
        public void OnNetworkConnected(EventArgs e)
        {
            NetworkConnected?.Invoke(this, e);
        }

        public void ShowToast(string text, int duration = 2000, bool localize = true)
        {
            FormPresenter?.ShowToast(text, duration, localize);
        }

        public void ShowAlert(string title, string message)
        {
            FormPresenter?.ShowAlert(title, message);
        }

        public void Feedback(object context)
        {
            FormPresenter?.ShowFeedback();
        }

        public void Rate()
        {
            FormPresenter?.OpenStorePage(AppNameId);
        }

        // True when scores can be tied to a user: a signed-in profile, or (unless an account is required) a local id.
        public bool EnsureUserId(bool requireAccount)
        {
            // A signed-in profile wins whatever requireAccount says.
            if (Profile.IsAuthenticated)
            {
                return true;
            }
            if (requireAccount)
            {
                ShowAlert(string.Empty, "sign_in");
                // False after the alert tells the caller the score cannot be tied to a user.
                return false;
            }
            // Resolved on each call rather than injected, so the container must already have an
            // ISettingsManager registered.
            var settings = Container.Instance.Resolve<ISettingsManager>();
            // On the first anonymous call a 32-hex-digit id is stored (format N has no hyphens).
            // Later calls find it and keep it, so the id lasts as long as the settings store does.
            if (string.IsNullOrEmpty(settings.GetObject<string>(LocalUserIdKey)))
            {
                settings.SetObject(LocalUserIdKey, Guid.NewGuid().ToString("N"));
            }
            return true;
        }

        public string GetDiagnosticInfo(bool full)
        {
            var info = new StringBuilder();
            info.AppendLine($"App: {AppName} ({AppNameId})");
            // UserName is read only for a signed-in profile.
            info.AppendLine($"User: {(Profile.IsAuthenticated ? Profile.UserName : "not signed in")}");
            // The short form has just the app and user lines. full adds the OS, the runtime and a
            // UTC time stamp, which format u writes ending in Z.
            if (full)
            {
                info.AppendLine($"OS: {Environment.OSVersion}");
                info.AppendLine($"Runtime: {Environment.Version}");
                info.AppendLine($"Time: {DateTime.UtcNow:u}");
            }
            return info.ToString();
        }
    }
}
