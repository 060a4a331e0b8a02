using Data.Forum.PostLike.Dtos;
using Framework.Base;
using Service.Forum.Post.Request;
using Service.Forum.Post.Response;

namespace Service.Forum.Post;

public interface IPostService
{
    /// <summary>
    /// A post of the presented lesson's forum with its like, dislike, view and reply counts.
    /// </summary>
    GetPostStatisticsResponse GetPostStatistics(GetPostStatisticsRequest request);

    /// <summary>
    /// One page of the users who liked the post.
    /// </summary>
    ListResponse<UsersLikedDto> GetUsersLikedPost(GetUsersLikedPostRequest request);

    /// <summary>
    /// One page of the users who disliked the post.
    /// </summary>
    ListResponse<UsersLikedDto> GetUsersDislikedPost(GetUsersLikedPostRequest request);

    /// <summary>
    /// Likes (or dislikes) the post for the user, replacing an opposite vote; a second like (dislike) takes the
    /// first back. Answers the post's counts after the vote.
    /// </summary>
    GetPostStatisticsResponse LikeAndDisLikePost(LikeAndDisLikePostRequest request);

    /// <summary>
    /// Adds the user's post (or reply) to a topic of the presented lesson's forum, with its attachments.
    /// </summary>
    RowResponse CreatePost(CreatePostRequest request);

    /// <summary>
    /// Deletes the user's own post with its likes, dislikes, views and attachment links.
    /// </summary>
    BaseResponse DeletePost(DeletePostRequest request);
}
