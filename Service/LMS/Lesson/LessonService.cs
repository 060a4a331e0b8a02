using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.LMS.Lesson.Request;
using Service.LMS.Lesson.Response;

namespace Service.LMS.Lesson;

public class LessonService : BaseService, ILessonService
{
    public LessonService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetLessonListResponse GetLessonList(BaseRequest request, string lessonCode)
    {
        return new GetLessonListResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.LessonRepository.GetList("where BranchId=@BranchId or IsGlobal=1", new { request.BranchId })
                .Where(a => string.IsNullOrWhiteSpace(lessonCode) || a.LessonCode.Contains(lessonCode.Trim(), StringComparison.OrdinalIgnoreCase))
                .OrderBy(a => a.LessonCode).ToList()
        };
    }

    public LessonResponse AddLesson(AddLessonRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.LessonCode))
            return new LessonResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation) };

        var lesson = new Model.LMS.Lesson { BranchId = request.BranchId, CreateDateTime = DateTime.Now };
        Fill(lesson, request);
        return new LessonResponse { MessageResponse = GenerateMessageResponse(request), LessonId = UnitOfWork.LessonRepository.Add(lesson) ?? 0 };
    }

    public LessonResponse UpdateLesson(UpdateLessonRequest request)
    {
        var lesson = BranchLesson(request, request.LessonId);
        if (lesson == null)
            return new LessonResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        if (string.IsNullOrWhiteSpace(request.LessonCode))
            return new LessonResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation) };

        Fill(lesson, request);
        lesson.UpdateDateTime = DateTime.Now;
        UnitOfWork.LessonRepository.Update(lesson);
        return new LessonResponse { MessageResponse = GenerateMessageResponse(request), LessonId = lesson.LessonId };
    }

    public LessonResponse DeleteLesson(DeleteLessonRequest request)
    {
        var lesson = BranchLesson(request, request.LessonId);
        if (lesson == null)
            return new LessonResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        if (UnitOfWork.PresentedLessonRepository.Exist("where LessonId=@LessonId", new { lesson.LessonId }))
            return new LessonResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordIsInUse), LessonId = lesson.LessonId };

        UnitOfWork.LessonRepository.Delete(lesson.LessonId);
        return new LessonResponse { MessageResponse = GenerateMessageResponse(request), LessonId = lesson.LessonId };
    }

    /// <summary>
    /// A lesson of the request's branch, or null.
    /// </summary>
    private Model.LMS.Lesson BranchLesson(BaseRequest request, int lessonId)
    {
        var lesson = UnitOfWork.LessonRepository.Get(lessonId);
        return lesson?.BranchId == request.BranchId ? lesson : null;
    }

    private static void Fill(Model.LMS.Lesson lesson, AddLessonRequest request)
    {
        lesson.Lessontitle = request.Lessontitle;
        lesson.LessonCode = request.LessonCode.Trim();
        lesson.Hour = request.Hour;
        lesson.UnitCount = request.UnitCount;
        lesson.LessonTypeId = request.LessonTypeId;
        lesson.IsGlobal = request.IsGlobal;
    }
}
