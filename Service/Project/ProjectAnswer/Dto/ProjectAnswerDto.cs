/*
 * Body for sending a project answer. AttachmentIds starts as an empty list, so an omitted field
 * yields no ids rather than null.
 */
namespace Service.Project.ProjectAnswer.Dto;

/// <summary>
/// ProjectAnswerController.Create's body.
/// </summary>
public class ProjectAnswerDto
{
    public int ProjectId { get; set; }
    public int PresentedLessonId { get; set; }
    public string SentAnswer { get; set; }
    public List<int> AttachmentIds { get; set; } = new();
}
