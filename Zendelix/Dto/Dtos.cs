/*
 * Plain data shapes with no behaviour. UserScoresDto pairs a user's best result with two lists of
 * UserScoreDto (Top3 and CloseResults), and each entry points to a UserDto. UserProfileDto is the
 * record Profile keeps, and RemoteConfig reads its course list as CourseDto.
 */
using System.Collections.Generic;

namespace Zendelix.Dto
{
    public class UserScoreDto
    {
        public int Position { get; set; }
        public int Score { get; set; }
        public UserDto User { get; set; }
        public string Source { get; set; }
    }

    public class UserDto
    {
        public string Username { get; set; }
        public string Picture { get; set; }
    }

    public class UserScoresDto
    {
        public int BestScore { get; set; }
        /// <summary>
        /// Nullable, so a missing position can be told apart from a real one, while BestScore is
        /// always a number.
        /// </summary>
        public int? BestPosition { get; set; }
        public List<UserScoreDto> Top3 { get; set; }
        public List<UserScoreDto> CloseResults { get; set; }
    }

    public class UserProfileDto
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Profile treats a non-empty SessionId as being signed in.
        /// </summary>
        public string SessionId { get; set; }
        public bool IsPowered { get; set; }
        /// <summary>
        /// Profile.HasCoupon looks for an exact app id in this array; a null array counts as having
        /// no coupons.
        /// </summary>
        public string[] Coupons { get; set; }
    }

    public class CourseDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Banner { get; set; }
        public string Url { get; set; }
    }
}
