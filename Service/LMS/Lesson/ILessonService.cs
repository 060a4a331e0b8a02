using Framework.Base;
using Service.LMS.Lesson.Request;
using Service.LMS.Lesson.Response;

namespace Service.LMS.Lesson;

public interface ILessonService
{
    /// <summary>
    /// The branch's lessons and the global ones, those whose code contains lessonCode when it is given.
    /// </summary>
    GetLessonListResponse GetLessonList(BaseRequest request, string lessonCode);

    LessonResponse AddLesson(AddLessonRequest request);

    LessonResponse UpdateLesson(UpdateLessonRequest request);

    /// <summary>
    /// Deletes a lesson of the branch unless a presented lesson is given of it (RecordIsInUse).
    /// </summary>
    LessonResponse DeleteLesson(DeleteLessonRequest request);
}
