// Stand-in for Xamarin.Facebook login: no Facebook account is to be had, so every login answers cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Xamarin.Facebook
{
    public interface IFacebookCallback
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager : IDisposable
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create()
        {
            return new Internal.CallbackManagerImpl();
        }
    }

    public class FacebookException : Java.Lang.RuntimeException
    {
        public FacebookException(string message) : base(message)
        {
        }
    }

    public class AccessToken : Java.Lang.Object
    {
        public string Token { get; set; }
    }
}

namespace Xamarin.Facebook.Internal
{
    public class CallbackManagerImpl : Java.Lang.Object, ICallbackManager
    {
        internal IFacebookCallback Callback { get; set; }

        // Whatever the result, the login was not completed: the callback hears "cancelled".
        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            Callback?.OnCancel();
            return Callback != null;
        }

        public class RequestCodeOffset
        {
            public static readonly RequestCodeOffset Login = new RequestCodeOffset(0);

            private readonly int _offset;

            private RequestCodeOffset(int offset)
            {
                _offset = offset;
            }

            public int ToRequestCode()
            {
                return 0xface + _offset;
            }
        }
    }
}

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        public AccessToken AccessToken { get; set; }
    }

    public class LoginManager
    {
        private bool _loginPending;

        public static LoginManager Instance { get; } = new LoginManager();

        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            // The activity and permissions are ignored and no login screen opens, while the real
            // LoginManager starts Facebook's login activity. The flag only makes the next
            // RegisterCallback answer cancelled.
            _loginPending = true;
        }

        // The pending login is answered at once: the user cancelled.
        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            var manager = callbackManager as Internal.CallbackManagerImpl;
            if (manager != null)
            {
                manager.Callback = callback;
            }
            if (_loginPending)
            {
                _loginPending = false;
                callback.OnCancel();
            }
        }
    }
}

namespace Xamarin.Facebook.Share.Widget
{
    // The app imports this namespace without using its types; a namespace exists only through a type.
    internal static class NamespaceMarker
    {
    }
}
