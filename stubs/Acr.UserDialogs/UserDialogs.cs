// Stand-in for Acr.UserDialogs: the app only initialises it; the activity given is kept.
using Android.App;

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        public static Activity Activity { get; private set; }

        public static void Init(Activity activity)
        {
            Activity = activity;
        }
    }
}
