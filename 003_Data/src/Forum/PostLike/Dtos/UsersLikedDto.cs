/*
 * Holds one user in a post's like or dislike list. Id is filled from the UserId alias, and those
 * queries never select UserImage.
 */
using Model.User;

namespace Data.Forum.PostLike.Dtos
{
    public class UsersLikedDto
    {
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Id { get; set; }
        public string UserImage { get; set; }
    }
}
