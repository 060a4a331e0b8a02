/*
 * Names the lesson to delete; the branch it must belong to comes from the inherited request
 * fields.
 */
using Framework.Base;

namespace Service.LMS.Lesson.Request;

public class DeleteLessonRequest : BaseServiceRequest
{
    public DeleteLessonRequest()
    {
    }

    public DeleteLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int LessonId { get; set; }
}
