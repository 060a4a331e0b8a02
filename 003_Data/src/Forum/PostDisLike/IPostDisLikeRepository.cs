/*
 * Post dislike repository contract adding a paged list of users who disliked a post, reusing
 * UsersLikedDto.
 */
using Data.Forum.PostLike.Dtos;
using Data.Repository;

namespace Data.Forum.PostDisLike;

public interface IPostDisLikeRepository : IGenericRepository<Model.Forum.PostDisLike, int>
{
    List<UsersLikedDto> GetUsersDislikedPost(int postId, int pageNumber,int pageSize);
}
