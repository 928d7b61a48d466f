/*
 * Signs the user in through Facebook or Google on Android, then authenticates with the app's
 * service client. Each sign-in method replaces the shared completion source, starts the provider's
 * UI and awaits that source. The hosting activity must forward its results to OnActivityResult,
 * which hands Facebook results to the callback manager and parses Google results directly. Both
 * paths end in CompleteAuthentication, which completes the source with true; cancellations and
 * errors complete it with false. Because the source is a single field, only one sign-in can be
 * pending at a time.
 */
using System;
using System.Threading.Tasks;

using Plugin.CurrentActivity;

using Android.Content;
using Android.Runtime;

using Zendelix;
using Zendelix.Engine;
using static Zendelix.Services.FontService;
using Zendelix.Services;
using Zendelix.Helper;

using Android.Gms.Auth.Api.SignIn;
using Android.Gms.Auth.Api;
using Android.Gms.Common.Apis;
using Android.Gms.Common;
using Android.Support.V4.App;
using Java.Lang;

using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Widget;
using Xamarin.Facebook;
using Xamarin.Forms;
using Zendelix.Services.Logging;

using ChordGame.Droid;

namespace ChordGame
{
    public class SocialService : ISocialServices
    {
        /// <summary>
        /// Replaced at the start of every sign-in; the callbacks and OnActivityResult complete
        /// whichever instance is current.
        /// </summary>
        private TaskCompletionSource<bool> completedAuthentication;

        const string GoogleClientId = "YOUR_GOOGLE_CLIENT_ID.apps.googleusercontent.com";

        Intent          _loginUI;
        ICallbackManager _facebookCallbackManager;
        FacebookCallback<LoginResult> _facebookCallback;
        GoogleApiClient _googleApiClient;

        public SocialService()
        {
            
        }

        public async Task<bool> FacebookSignIn()
        {
            this.completedAuthentication = new TaskCompletionSource<bool>();
            
            this._facebookCallbackManager = CallbackManagerFactory.Create();
            // The handlers only complete the source. Success goes through CompleteAuthentication,
            // and any exception it throws is tracked and turned into false.
            this._facebookCallback = new FacebookCallback<LoginResult>
            {
                HandleSuccess = async (loginResult) =>
                {
                    try
                    {
                        if (loginResult != null && loginResult.AccessToken != null)
                        {
                            await CompleteAuthentication(AuthenticationType.Facebook, loginResult.AccessToken.Token, null, null);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Analytics.TrackException("Facebook.HandleSuccess", ex);
                        completedAuthentication.TrySetResult(false);
                    }
                },
                HandleCancel = () =>
                {
                    completedAuthentication.TrySetResult(false);
                },
                HandleError = (exception) =>
                {
                    Analytics.TrackException("Facebook.HandleError", exception);
                    completedAuthentication.TrySetResult(false);
                }
            };

            var manager = LoginManager.Instance;
            // The login result reaches the registered callback only when the activity forwards it
            // to OnActivityResult.
            manager.LogInWithReadPermissions(MainActivity.Current, new[] { "public_profile", "email" });
            manager.RegisterCallback(this._facebookCallbackManager, this._facebookCallback);

            // Suspends until a handler or CompleteAuthentication completes the source with true or
            // false.
            var result = await Task.Run(async () => await completedAuthentication.Task);

            // Disposing and clearing the manager makes any later Facebook result passed to
            // OnActivityResult a no-op.
            if (this._facebookCallbackManager != null)
            {
                this._facebookCallbackManager.Dispose();
                this._facebookCallbackManager = null;
            }

            return result;
        }

        /// <summary>
        /// Called by the activity with the provider type it chooses. Because the method is async
        /// void, the Google branch catches its own exceptions and reports false instead of letting
        /// them escape.
        /// </summary>
        public async void OnActivityResult(AuthenticationType type, int requestCode, Android.App.Result resultCode, Intent data)
        {
            switch (type)
            {
                case AuthenticationType.Facebook:
                    if (_facebookCallbackManager != null)
                    {
                        _facebookCallbackManager.OnActivityResult(requestCode, (int)resultCode, data);
                    }
                    break;
                case AuthenticationType.Google:
                    try
                    {
                        // A result that is not successful completes the source with false and
                        // skips the backend call.
                        GoogleSignInResult result = Auth.GoogleSignInApi.GetSignInResultFromIntent(data);
                        if (!result.IsSuccess)
                        {
                            completedAuthentication.TrySetResult(false);
                            return;
                        }
                        await CompleteAuthentication(AuthenticationType.Google, result.SignInAccount.IdToken, null, null);
                    }
                    catch (System.Exception ex)
                    {
                        completedAuthentication.TrySetResult(false);
                        Analytics.TrackException("GoogleAuth", ex);
                    }
                    break;
            }
        }

        public async Task<bool> GoogleSignIn()
        {
            this.completedAuthentication = new TaskCompletionSource<bool>();

            // The options request an ID token for GoogleClientId plus profile and email; that ID
            // token is what CompleteAuthentication passes on.
            var signInOptions = new GoogleSignInOptions.Builder(Android.Gms.Auth.Api.SignIn.GoogleSignInOptions.DefaultSignIn)
                              .RequestIdToken(GoogleClientId)
                              .RequestProfile()
                              .RequestEmail()
                              .Build();

            var activity = MainActivity.Current;
            // EnableAutoManage ties the client's connection to the activity; this is undone with
            // StopAutoManage and Disconnect once the result is in.
            this._googleApiClient = new GoogleApiClient.Builder(activity)
                                                       .EnableAutoManage(activity, new OnConnectionFailedListener())
                                                       .AddApi(Auth.GOOGLE_SIGN_IN_API, signInOptions)
                                                       .Build();

            var signInIntent = Auth.GoogleSignInApi.GetSignInIntent(this._googleApiClient);
            // The result comes back to the activity under GOOGLE_SIGNIN_RC and must then be
            // forwarded to OnActivityResult with AuthenticationType.Google.
            MainActivity.Current.StartActivityForResult(signInIntent, MainActivity.GOOGLE_SIGNIN_RC);
            
            var result = await Task.Run(async () => await completedAuthentication.Task);
            
            this._googleApiClient.StopAutoManage(activity);
            this._googleApiClient.Disconnect();
            this._googleApiClient = null;

            return result;
        }

        /// <summary>
        /// Token secret and error are null on both sign-in paths here. With a non-null error the
        /// method only logs, skipping the service call and the completion source.
        /// </summary>
        public async Task CompleteAuthentication(AuthenticationType type, string token, string tokenSecret, string error)
        {
            if (error != null)
            {
                Logger.Error("CompleteAuthentication Error: " + error);
                return;
            }

            await Container.Instance.Resolve<ServiceClient>().AuthenticateForType(type, token, tokenSecret);

            // SetResult, unlike TrySetResult, throws if the source is already complete.
            completedAuthentication.SetResult(true);
        }

        /// <summary>
        /// Clears the stored profile and the social session, then broadcasts the current
        /// App.SocialLoggedStatus on OnSocialLoginStatusChanged.
        /// </summary>
        public void SignOut()
        {
            Container.Instance.Resolve<Workspace>().Profile.Logout();
            SocialServicesHelper.Logout();

            MessagingCenter.Send<object, bool>(this, "OnSocialLoginStatusChanged", App.SocialLoggedStatus);
        }
    }

    public class OnConnectionFailedListener : Java.Lang.Object, GoogleApiClient.IOnConnectionFailedListener
    {
        /// <summary>
        /// Only logs the failure through Logger.
        /// </summary>
        public void OnConnectionFailed(Android.Gms.Common.ConnectionResult result)
        {
            Logger.Error("error", "error" + result.IsSuccess);
        }
    }

    /// <summary>
    /// Adapts the Java IFacebookCallback interface to settable delegates, and unset delegates are
    /// skipped. OnSuccess converts the Java result to TResult with JavaCast before passing it on.
    /// </summary>
    internal class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
    {
        public Action HandleCancel
        {
            get;
            set;
        }

        public Action<FacebookException> HandleError
        {
            get;
            set;
        }

        public Action<TResult> HandleSuccess
        {
            get;
            set;
        }

        public void OnCancel()
        {
            this.HandleCancel?.Invoke();
        }

        public void OnError(FacebookException error)
        {
            this.HandleError?.Invoke(error);
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            this.HandleSuccess?.Invoke(result.JavaCast<TResult>());
        }
    }
}
