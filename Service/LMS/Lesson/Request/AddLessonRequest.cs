/*
 * Carries a lesson's fields for adding, and serves as UpdateLessonRequest's base for updating. The
 * BaseRequest constructor hands the caller's request context to the base class.
 */
using Framework.Base;

namespace Service.LMS.Lesson.Request;

public class AddLessonRequest : BaseServiceRequest
{
    public AddLessonRequest()
    {
    }

    public AddLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Lessontitle { get; set; }
    public string LessonCode { get; set; }
    public int? Hour { get; set; }
    public double? UnitCount { get; set; }
    public int? LessonTypeId { get; set; }
    public bool IsGlobal { get; set; }
}
