/*
 * Two IAnalyticsHandler implementations take the same calls. The Firebase one turns each parameter
 * value into a string and renames the keys and the event through ToFirebaseName. It then logs them
 * on the FirebaseAnalytics instance for the application context. The Amplitude one keeps each call
 * in memory, under a lock on the collection that the call changes.
 */
using System.Collections.Generic;
using Android.OS;
using Firebase.Analytics;

namespace Zendelix.Helper
{
    // Hands events to Firebase Analytics; event names and keys are cut to Firebase's rules (letters, digits, '_', 40 chars).
    public class FirebaseAnalyticsHandler : IAnalyticsHandler
    {
        /// <summary>
        /// Looked up from the application context on every access, so the handler holds no instance
        /// of its own.
        /// </summary>
        private static FirebaseAnalytics Firebase => FirebaseAnalytics.GetInstance(global::Android.App.Application.Context);

        public void TrackEvent(string name, IDictionary<string, object> parameters)
        {
            var bundle = new Bundle();
            foreach (var parameter in parameters)
            {
                // A null value goes in as a null string, and numbers and other objects go in as
                // their ToString text, so Firebase gets every parameter as a string.
                bundle.PutString(ToFirebaseName(parameter.Key), parameter.Value?.ToString());
            }
            Firebase.LogEvent(ToFirebaseName(name), bundle);
        }

        public void SetUserProperty(string name, string value)
        {
            Firebase.SetUserProperty(ToFirebaseName(name), value);
        }

        public static string ToFirebaseName(string name)
        {
            var chars = new List<char>();
            foreach (var c in name.Trim())
            {
                // Example: " Sign Up!" is trimmed to "Sign Up!" and becomes "sign_up_". Each space
                // or punctuation mark becomes one underscore, and letters are lowercased.
                chars.Add(char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : '_');
            }
            var result = new string(chars.ToArray());
            // A longer result keeps only its first 40 characters.
            return result.Length > 40 ? result.Substring(0, 40) : result;
        }
    }

    // The Amplitude service is not to be had: its handler keeps the events and properties it was given.
    public class AmplitudeAnalyticsHandler : IAnalyticsHandler
    {
        public AmplitudeAnalyticsHandler(string apiKey)
        {
            ApiKey = apiKey;
        }

        public string ApiKey { get; }

        public List<KeyValuePair<string, IDictionary<string, object>>> Events { get; } = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();

        public void TrackEvent(string name, IDictionary<string, object> parameters)
        {
            lock (Events)
            {
                Events.Add(new KeyValuePair<string, IDictionary<string, object>>(name, parameters));
            }
        }

        public void SetUserProperty(string name, string value)
        {
            lock (UserProperties)
            {
                UserProperties[name] = value;
            }
        }
    }
}
