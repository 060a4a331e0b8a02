using Framework.Base;

namespace Service.LMS.Lesson.Response;

/// <summary>
/// The result of adding, editing or deleting a lesson, with the lesson's id.
/// </summary>
public class LessonResponse : BaseResponse
{
    public int LessonId { get; set; }
}
