/*
 * Adds the id of the lesson to change to every field of the add request.
 */
using Framework.Base;

namespace Service.LMS.Lesson.Request;

public class UpdateLessonRequest : AddLessonRequest
{
    public UpdateLessonRequest()
    {
    }

    public UpdateLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int LessonId { get; set; }
}
