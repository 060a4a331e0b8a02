using Framework.Base;
using Service.LMS.Lesson.Request;

namespace Service.LMS.Lesson;

public interface ILessonService
{
    /// <summary>
    /// The branch's lessons and the global ones, those whose code contains lessonCode when it is given.
    /// </summary>
    ListResponse<Model.LMS.Lesson> GetLessonList(BaseRequest request, string lessonCode);

    RowResponse AddLesson(AddLessonRequest request);

    RowResponse UpdateLesson(UpdateLessonRequest request);

    /// <summary>
    /// Deletes a lesson of the branch unless a presented lesson is given of it (RecordIsInUse).
    /// </summary>
    RowResponse DeleteLesson(DeleteLessonRequest request);
}
