namespace Data.Forum.Post.Dtos;

/// <summary>
/// A post with its writer, its like, dislike, view and reply counts, and whether the asking user liked or
/// disliked it.
/// </summary>
public class PostItemDto
{
    public int PostId { get; set; }
    public int TopicId { get; set; }
    public int? ParentId { get; set; }
    public string Body { get; set; }
    public int CreatorUserId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public DateTime CreateDateTime { get; set; }
    public int LikeCount { get; set; }
    public int DisLikeCount { get; set; }
    public int ViewCount { get; set; }
    public int ReplyCount { get; set; }
    public bool IsLiked { get; set; }
    public bool IsDisLiked { get; set; }
}
