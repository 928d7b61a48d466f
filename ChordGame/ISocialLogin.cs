/*
 * Callbacks through which a social-login provider reports connection, failure, status changes,
 * received tokens and user profile details, each tagged with its SocialNetwork.
 */
namespace ChordGame
{
    public interface ISocialLogin
    {
        void OnConnected(SocialNetwork socialNetwork);
        void OnConnectionFailed(SocialNetwork socialNetwork, string error);
        void OnConnectionStatusChanged(SocialNetwork socialNetwork, bool isActive);
        void OnTokenRecieved(SocialNetwork socialNetwork, string token);
        void OnUserProfileRecieved(SocialNetwork socialNetwork, string userName, string userImageUrl);
    }
}
