/*
 * Reads forum posts joined to their authors' names, together with each post's like, dislike, view
 * and reply counts and whether a given user liked or disliked it. Both methods reuse one shared
 * select and append their own where clause, so the same columns fill the post DTO for either a
 * whole topic or a single post.
 */
using Dapper;
using Data.Forum.Post.Dtos;
using Model.Forum;
using Data.Repository;


namespace Data.Forum.Post;

public class PostRepository : GenericRepository<Model.Forum.Post, int>, IPostRepository
{
    /// <summary>
    /// The trailing space keeps the appended where clause separate from the join. IsLiked and
    /// IsDisLiked count the caller's own rows, so 0 means no. The inner join drops posts whose
    /// creator has no user row.
    /// </summary>
    private const string PostItem = @"select P.PostId, P.TopicId, P.ParentId, P.Body, P.CreatorUserId, U.FirstName, U.LastName, P.CreateDateTime,
              (select count(*) from [Forum].[PostLike] L where L.PostId=P.PostId) as LikeCount,
              (select count(*) from [Forum].[PostDisLike] D where D.PostId=P.PostId) as DisLikeCount,
              (select count(*) from [Forum].[PostView] V where V.PostId=P.PostId) as ViewCount,
              (select count(*) from [Forum].[Post] R where R.ParentId=P.PostId) as ReplyCount,
              (select count(*) from [Forum].[PostLike] L where L.PostId=P.PostId and L.UserId=@UserId) as IsLiked,
              (select count(*) from [Forum].[PostDisLike] D where D.PostId=P.PostId and D.UserId=@UserId) as IsDisLiked
              from [Forum].[Post] P inner join [Membership].[User] U on U.UserId=P.CreatorUserId ";

    /// <summary>
    /// The topic's posts, oldest first.
    /// </summary>
    public List<PostItemDto> GetTopicPostList(int topicId, int userId)
    {
        using var connection = GetConnection;
        // Posts with the same creation time are ordered by id, so the order is stable.
        return connection.Query<PostItemDto>(PostItem + "where P.TopicId=@TopicId order by P.CreateDateTime, P.PostId",
            new { TopicId = topicId, UserId = userId }).ToList();
    }

    public PostItemDto GetPost(int postId, int userId)
    {
        using var connection = GetConnection;
        // Returns null when no post has that id.
        return connection.QueryFirstOrDefault<PostItemDto>(PostItem + "where P.PostId=@PostId", new { PostId = postId, UserId = userId });
    }
}
