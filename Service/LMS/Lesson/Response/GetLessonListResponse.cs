using Framework.Base;

namespace Service.LMS.Lesson.Response;

public class GetLessonListResponse : BaseResponse
{
    public List<Model.LMS.Lesson> Items { get; set; }
}
