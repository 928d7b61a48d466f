using System.Threading.Tasks;

#if __ANDROID__
using Android.App;
using Android.Content;
#endif

using Zendelix.Engine;

namespace ChordGame
{
    public interface ISocialServices
    {
        Task<bool> FacebookSignIn();

        Task<bool> GoogleSignIn();

#if __ANDROID__
        void OnActivityResult(AuthenticationType type, int requestCode, Result resultCode, Intent data);
#endif

        Task CompleteAuthentication(AuthenticationType type, string token, string tokenSecret, string errorMessage);

        void SignOut();
    }
}
