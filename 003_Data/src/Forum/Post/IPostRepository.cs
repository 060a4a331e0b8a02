/*
 * Post repository contract, adding a topic's post list and a single post, each read for the asking
 * user.
 */
using Data.Forum.Post.Dtos;
using Data.Repository;

namespace Data.Forum.Post;

public interface IPostRepository : IGenericRepository<Model.Forum.Post, int>
{
    List<PostItemDto> GetTopicPostList(int topicId, int userId);
    PostItemDto GetPost(int postId, int userId);
}
