/*
 * Keeps the last profile the server returned in memory and writes every change to settings under
 * one key, so it is read back in the constructor on the next run. Signed-in state comes only from
 * a non-empty SessionId, and IsPowered and HasCoupon both require it.
 */
using System.Linq;
using Zendelix.Dto;
using Zendelix.Services;

namespace Zendelix.Engine
{
    // The signed-in user as the server answered it, kept in the settings between runs.
    public class Profile
    {
        private const string ProfileKey = "zendelix_profile";

        private readonly ISettingsManager _settings;
        private UserProfileDto _data;

        public Profile(ISettingsManager settings)
        {
            _settings = settings;
            _data = settings.GetObject<UserProfileDto>(ProfileKey);
        }

        /// <summary>
        /// A null profile or an empty SessionId both count as signed out.
        /// </summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(_data?.SessionId);

        /// <summary>
        /// IsAuthenticated is checked first, so _data is never dereferenced while it is null.
        /// </summary>
        public bool IsPowered => IsAuthenticated && _data.IsPowered;

        public string UserName => _data?.UserName;

        public string SessionId => _data?.SessionId;

        public bool HasCoupon(string appId)
        {
            // True only when signed in, the coupon array is present, and it contains the exact app
            // id.
            return IsAuthenticated && _data.Coupons != null && _data.Coupons.Contains(appId);
        }

        public void Load(UserProfileDto profile)
        {
            _data = profile;
            // The in-memory copy and the stored copy are updated together, so they stay equal.
            _settings.SetObject(ProfileKey, profile);
        }

        public void Logout()
        {
            _data = null;
            // Writes null so the next construction also starts signed out.
            _settings.SetObject(ProfileKey, null);
        }
    }
}
