/*
 * Lists, adds, updates and deletes lessons of the request's branch, on top of a generic branch-row
 * base whose Add, Update and Delete do the saving. Adding and updating both refuse a blank code
 * with MissingInformation, then copy the request's fields through Fill, which trims the code.
 * Deleting first refuses a lesson of the branch that a presented lesson refers to.
 */
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.LMS.Lesson.Request;

namespace Service.LMS.Lesson;

public class LessonService : BranchRowService<Model.LMS.Lesson>, ILessonService
{
    public LessonService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility, unitOfWork.LessonRepository)
    {
    }

    public ListResponse<Model.LMS.Lesson> GetLessonList(BaseRequest request, string lessonCode)
    {
        // Global lessons of other branches are included. The code filter runs in memory after the
        // query, trimmed and case-insensitive, so " ma" matches "MATH101". Results are sorted by
        // code.
        return new ListResponse<Model.LMS.Lesson>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.LessonRepository.GetList("where BranchId=@BranchId or IsGlobal=1", new { request.BranchId })
                .Where(a => string.IsNullOrWhiteSpace(lessonCode) || a.LessonCode.Contains(lessonCode.Trim(), StringComparison.OrdinalIgnoreCase))
                .OrderBy(a => a.LessonCode).ToList()
        };
    }

    public RowResponse AddLesson(AddLessonRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.LessonCode))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation) };
        // Fill leaves BranchId alone, so a new lesson takes the request's branch only here.
        var lesson = new Model.LMS.Lesson { BranchId = request.BranchId };
        Fill(lesson, request);
        return Add(request, lesson);
    }

    public RowResponse UpdateLesson(UpdateLessonRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.LessonCode))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation), Id = request.LessonId };
        // UpdateLessonRequest derives from AddLessonRequest, so the same Fill serves both calls.
        return Update(request, request.LessonId, lesson => Fill(lesson, request));
    }

    public RowResponse DeleteLesson(DeleteLessonRequest request)
    {
        // The in-use check runs only when the lesson belongs to the request's branch. Otherwise
        // the request goes straight to the base Delete.
        if (UnitOfWork.LessonRepository.Exist("where LessonId=@LessonId and BranchId=@BranchId", new { request.LessonId, request.BranchId })
            && UnitOfWork.PresentedLessonRepository.Exist("where LessonId=@LessonId", new { request.LessonId }))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordIsInUse), Id = request.LessonId };
        return Delete(request, request.LessonId);
    }

    private static void Fill(Model.LMS.Lesson lesson, AddLessonRequest request)
    {
        lesson.Lessontitle = request.Lessontitle;
        // Both callers reject a blank code before Fill, so Trim never sees null, and the stored
        // code has no outer spaces.
        lesson.LessonCode = request.LessonCode.Trim();
        lesson.Hour = request.Hour;
        lesson.UnitCount = request.UnitCount;
        lesson.LessonTypeId = request.LessonTypeId;
        lesson.IsGlobal = request.IsGlobal;
    }
}
