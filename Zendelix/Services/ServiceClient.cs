/*
 * Every call goes through the private Send<T>, which builds the URL from the static BaseUrl, turns
 * the body into JSON with the injected ISerializer, adds the session header from the workspace
 * profile and parses the reply into a small answer type. Each public method picks a verb, a path
 * and an anonymous body. It then maps Send's null-on-failure result to its own return value: the
 * answer itself, one of its fields, or a bool that is true only when an answer came back.
 * AuthenticateForType also loads the returned profile into the workspace. All instances share one
 * HttpClient.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Zendelix.Dto;
using Zendelix.Engine;

namespace Zendelix.Services
{
    // The client of the maker's server: HTTP with JSON bodies. The server address is a setting (BaseUrl, or the
    // CHORDIQ_SERVER_URL variable); the address the app passes in is the shipped one and is never called here.
    public class ServiceClient
    {
        /// <summary>
        /// The client is static, so every ServiceClient shares one client and its connections. A
        /// request that runs past 15 seconds is cancelled, which shows up as a
        /// TaskCanceledException and is caught in Send.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        private readonly ISerializer _serializer;
        /// <summary>
        /// Supplies the session id for each request and the feedback email. Send checks it for
        /// null, while AuthenticateForType and SendFeedback read it directly, so those two need it
        /// set.
        /// </summary>
        private readonly Workspace _workspace;

        public ServiceClient(string shippedUrl, ISerializer serializer, Workspace workspace)
        {
            _serializer = serializer;
            _workspace = workspace;
        }

        /// <summary>
        /// Because this is static, one assignment redirects every client. While it is null or
        /// empty, every call returns null without touching the network.
        /// </summary>
        public static string BaseUrl { get; set; } = Environment.GetEnvironmentVariable("CHORDIQ_SERVER_URL");

        public Task<UserProfileDto> Authenticate(string username, string password)
        {
            return Send<UserProfileDto>(HttpMethod.Post, "auth/credentials", new { UserName = username, Password = password });
        }

        public async Task<UserProfileDto> AuthenticateForType(AuthenticationType type, string token, string tokenSecret)
        {
            // The path is the enum member's name in lower case. For example, a member named
            // Twitter would post to auth/twitter.
            var profile = await Send<UserProfileDto>(HttpMethod.Post, "auth/" + type.ToString().ToLowerInvariant(),
                new { Token = token, TokenSecret = tokenSecret });
            // Only a parsed profile is loaded. On failure the workspace profile stays as it was
            // and the caller gets null.
            if (profile != null)
            {
                _workspace.Profile.Load(profile);
            }
            return profile;
        }

        public Task<UserProfileDto> Signup(string email, string username, string password)
        {
            return Send<UserProfileDto>(HttpMethod.Post, "register", new { Email = email, UserName = username, Password = password });
        }

        public async Task<string> GetStatus()
        {
            var status = await Send<StatusAnswer>(HttpMethod.Get, "status", null);
            // Null both when the request fails and when the answer has no Status.
            return status?.Status;
        }

        public Task<UserScoresDto> GetUserScores(string leaderBoardId, bool marathon)
        {
            // The id is percent-escaped, so an id "a b" gives scores/a%20b?marathon=true. The flag
            // is spelled in lower case because bool.ToString would give True or False.
            return Send<UserScoresDto>(HttpMethod.Get, $"scores/{Uri.EscapeDataString(leaderBoardId)}?marathon={(marathon ? "true" : "false")}", null);
        }

        public async Task<bool> PostUserScore(string leaderBoardId, int score, bool marathon)
        {
            var answer = await Send<StatusAnswer>(HttpMethod.Post,
                $"scores/{Uri.EscapeDataString(leaderBoardId)}?marathon={(marathon ? "true" : "false")}", new { Score = score, Source = "android" });
            // True means a success status plus a body that the serializer turned into a non-null
            // object. An empty success body gives false.
            return answer != null;
        }

        public async Task<bool> TrackPurchase(string productId, string purchaseToken, string payload, string secret)
        {
            var answer = await Send<StatusAnswer>(HttpMethod.Post, "purchases",
                new { ProductId = productId, PurchaseToken = purchaseToken, Payload = payload, Secret = secret });
            return answer != null;
        }

        public async Task<string> SendFeedback(string description)
        {
            // FeedbackEmail is read at send time, so it is whatever was set last, or null.
            var answer = await Send<FeedbackAnswer>(HttpMethod.Post, "feedback", new { Description = description, Email = _workspace.FeedbackEmail });
            return answer?.Id;
        }

        // Null when the server can't be reached or answers with an error.
        private async Task<T> Send<T>(HttpMethod method, string path, object body) where T : class
        {
            // Checked before anything else, so an unset address sends no request and logs nothing.
            if (string.IsNullOrEmpty(BaseUrl))
            {
                return null;
            }
            try
            {
                // TrimEnd leaves exactly one slash, so a base ending in /api or /api/ both give
                // /api/status.
                var request = new HttpRequestMessage(method, BaseUrl.TrimEnd('/') + "/" + path);
                // GET calls pass null, so they carry no content and no content type.
                if (body != null)
                {
                    request.Content = new StringContent(_serializer.ToString(body), Encoding.UTF8, "application/json");
                }
                // The null-conditional chain lets calls run before a workspace or a profile
                // exists. Without a session id the header is simply left off.
                if (_workspace?.Profile?.SessionId != null)
                {
                    request.Headers.Add("X-Session", _workspace.Profile.SessionId);
                }
                var response = await Http.SendAsync(request);
                // A non-success status is not an exception here. It yields null without logging,
                // unlike the network failures caught below.
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                // Parsing happens inside the try, but only the two exception types filtered below
                // become null. Any other error raised while parsing reaches the caller.
                return _serializer.FromString<T>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
            {
                Logger.Error("ServiceClient " + path, ex);
                return null;
            }
        }

        /// <summary>
        /// Used as the answer type for status, scores and purchases. For scores and purchases only
        /// whether it came back non-null matters.
        /// </summary>
        private class StatusAnswer
        {
            public string Status { get; set; }
        }

        private class FeedbackAnswer
        {
            public string Id { get; set; }
        }
    }
}
