/*
 * Carries a project answer into CreateProjectAnswer. AttachmentIds has no initializer and may be
 * null, which the service treats as an empty list.
 */
using Framework.Base;

namespace Service.Project.ProjectAnswer.Request;

public class CreateProjectAnswerRequest : BaseServiceRequest
{
    public CreateProjectAnswerRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int ProjectId { get; set; }
    public int PresentedLessonId { get; set; }
    public string SentAnswer { get; set; }
    public List<int> AttachmentIds { get; set; }
}
