/*
 * Post like repository contract adding a paged list of users who liked a post.
 */
using Data.Forum.PostLike.Dtos;
using Data.Repository;

namespace Data.Forum.PostLike;

public interface IPostLikeRepository : IGenericRepository<Model.Forum.PostLike, int>
{
    List<UsersLikedDto> GetUsersLikedPost(int postId, int pageNumber,int pageSize);
}
