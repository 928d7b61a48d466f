// Stand-in for Firebase Analytics (Xamarin.Firebase.Analytics): keeps the events, user id and properties it was sent.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public class FirebaseAnalytics
    {
        private static readonly FirebaseAnalytics _instance = new FirebaseAnalytics();

        public static readonly List<KeyValuePair<string, Bundle>> LoggedEvents = new List<KeyValuePair<string, Bundle>>();
        public static readonly Dictionary<string, string> UserProperties = new Dictionary<string, string>();

        public static string UserId { get; private set; }

        public static FirebaseAnalytics GetInstance(Context context)
        {
            return _instance;
        }

        /// <summary>
        /// Unlike Firebase, which sends logged events to its servers, this stub only appends them
        /// to LoggedEvents.
        /// </summary>
        public void LogEvent(string name, Bundle parameters)
        {
            lock (LoggedEvents)
            {
                LoggedEvents.Add(new KeyValuePair<string, Bundle>(name, parameters));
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
