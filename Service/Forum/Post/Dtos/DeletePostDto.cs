/*
 * Identifies a post to delete within its topic and presented lesson.
 */
namespace Service.Forum.Post.Dtos;

public class DeletePostDto
{
    public int PostId { get; set; }
    public int PresentedLessonId { get; set; }
    public int TopicId { get; set; }
}
