/*
 * Carries a user's answer to a practice of a presented lesson: the answer text and the ids of
 * uploaded files to link to it.
 */
using Framework.Base;

namespace Service.Practice.PracticeAnswer.Request;

public class CreatePracticeAnswerRequest : BaseServiceRequest
{
    public CreatePracticeAnswerRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PracticeId { get; set; }
    public int PresentedLessonId { get; set; }
    public string SentAnswer { get; set; }
    public List<int> AttachmentIds { get; set; }
}
