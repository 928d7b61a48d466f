/*
 * Four follow-list modes with explicit values, from Follows 0 to UsersTop 3.
 */
namespace Zendelix.Enums
{
	public enum FollowMode
	{
		Follows = 0,
		Followed = 1,
		VotedUsers = 2,
		UsersTop = 3
	}
}
