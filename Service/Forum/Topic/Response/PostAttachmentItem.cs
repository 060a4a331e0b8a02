namespace Service.Forum.Topic.Response;

/// <summary>
/// A file attached to a post, with its address on the forum's CDN.
/// </summary>
public class PostAttachmentItem
{
    public int PostId { get; set; }
    public int AttachmentFileId { get; set; }
    public string FileTitle { get; set; }
    public string Url { get; set; }
}
