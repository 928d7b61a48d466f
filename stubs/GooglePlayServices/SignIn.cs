// Stand-in for Google Play services sign-in (Android.Gms.*): no Google account is to be had, so every sign-in answers cancelled.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.SignIn;
using Android.Gms.Common;
using Android.Gms.Common.Apis;

namespace Android.Gms.Common
{
    public class ConnectionResult
    {
        public ConnectionResult(int errorCode)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }

        public bool IsSuccess
        {
            get { return ErrorCode == 0; }
        }
    }
}

namespace Android.Gms.Common.Apis
{
    public class Api
    {
        public Api(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class GoogleApiClient
    {
        private Activity _autoManageActivity;

        private GoogleApiClient(Context context)
        {
            Context = context;
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public Context Context { get; }
        public bool IsConnected { get; private set; }
        public Dictionary<Api, object> Apis { get; } = new Dictionary<Api, object>();

        public void Connect()
        {
            // Connects at once and synchronously, while the real client connects asynchronously
            // and reports through its connection callbacks.
            IsConnected = true;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public void StopAutoManage(Activity activity)
        {
            if (_autoManageActivity == activity)
            {
                _autoManageActivity = null;
            }
        }

        public class Builder
        {
            private readonly GoogleApiClient _client;

            public Builder(Context context)
            {
                _client = new GoogleApiClient(context);
            }

            public Builder EnableAutoManage(Activity activity, IOnConnectionFailedListener listener)
            {
                // The failure listener is dropped, so no connection failure is ever reported here.
                _client._autoManageActivity = activity;
                return this;
            }

            public Builder AddApi(Api api, object options)
            {
                _client.Apis[api] = options;
                return this;
            }

            public GoogleApiClient Build()
            {
                if (_client._autoManageActivity != null)
                {
                    // An auto-managed client connects as it is built. Google Play services
                    // connects such a client when the activity starts and disconnects it when the
                    // activity stops.
                    _client.Connect();
                }
                return _client;
            }
        }
    }
}

namespace Android.Gms.Auth.Api.SignIn
{
    public class GoogleSignInOptions
    {
        public static readonly GoogleSignInOptions DefaultSignIn = new GoogleSignInOptions();

        public string IdTokenClientId { get; private set; }
        public bool WantsEmail { get; private set; }
        public bool WantsProfile { get; private set; }

        public class Builder
        {
            private readonly GoogleSignInOptions _options;

            public Builder(GoogleSignInOptions options)
            {
                _options = new GoogleSignInOptions
                {
                    IdTokenClientId = options.IdTokenClientId,
                    WantsEmail = options.WantsEmail,
                    WantsProfile = options.WantsProfile
                };
            }

            public Builder RequestIdToken(string serverClientId)
            {
                _options.IdTokenClientId = serverClientId;
                return this;
            }

            public Builder RequestEmail()
            {
                _options.WantsEmail = true;
                return this;
            }

            public Builder RequestProfile()
            {
                _options.WantsProfile = true;
                return this;
            }

            public GoogleSignInOptions Build()
            {
                return _options;
            }
        }
    }

    public class GoogleSignInAccount
    {
        public string IdToken { get; set; }
        public string Email { get; set; }
    }

    public class GoogleSignInResult
    {
        public GoogleSignInResult(GoogleSignInAccount account)
        {
            SignInAccount = account;
        }

        public GoogleSignInAccount SignInAccount { get; }

        public bool IsSuccess
        {
            get { return SignInAccount != null; }
        }
    }

    public interface IGoogleSignInApi
    {
        Intent GetSignInIntent(GoogleApiClient client);
        GoogleSignInResult GetSignInResultFromIntent(Intent data);
    }
}

namespace Android.Gms.Auth.Api
{
    public static class Auth
    {
        public static readonly global::Android.Gms.Common.Apis.Api GOOGLE_SIGN_IN_API = new global::Android.Gms.Common.Apis.Api("Auth.GOOGLE_SIGN_IN_API");

        public static IGoogleSignInApi GoogleSignInApi { get; } = new GoogleSignInApiStandIn();
    }

    public class GoogleSignInApiStandIn : IGoogleSignInApi
    {
        // The sign-in screens the app asked for (one per sign-in attempt).
        public static readonly List<Intent> SignInIntents = new List<Intent>();

        public Intent GetSignInIntent(GoogleApiClient client)
        {
            // The intent is empty and names no screen, while Google Play services returns one that
            // opens its sign-in activity.
            var intent = new Intent();
            lock (SignInIntents)
            {
                SignInIntents.Add(intent);
            }
            return intent;
        }

        // The user never completes the Google screen here: the result is always cancelled.
        public GoogleSignInResult GetSignInResultFromIntent(Intent data)
        {
            return new GoogleSignInResult(null);
        }
    }
}
