namespace Service.Forum.Post.Dtos;

/// <summary>
/// The body of PostController.Create: a post (a reply when ParentId is set) to a topic of a presented lesson.
/// </summary>
public class PostDto
{
    public int PresentedLessonId { get; set; }
    public int TopicId { get; set; }
    public int? ParentId { get; set; }
    public string Body { get; set; }
    public List<int> AttachmentFileIds { get; set; }
}
