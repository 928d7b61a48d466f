using Android.App;

namespace Zendelix
{
    // Keeps the activity the social sign-ins run in; Logout forgets the signed-in provider.
    public static class SocialServicesHelper
    {
        public static Activity Activity { get; private set; }

        public static void Init(Activity activity)
        {
            Activity = activity;
        }

        public static void Logout()
        {
            // Works without Init, since the Workspace is resolved from the container on each call.
            Services.Container.Instance.Resolve<Services.Workspace>().Profile.Logout();
        }
    }
}
