using Data.Basic.CourseRequestReason.Dtos;
using Service.Basic.CourseRequestReason.Request;

namespace Service.Basic.CourseRequestReason;

/// <summary>
/// The branch's reasons for requesting a course (Basic.CourseRequestReason): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface ICourseRequestReasonService
{
    ListResponse<GetCourseRequestReasonItemDto> GetCourseRequestReasonList(GetCourseRequestReasonListRequest request);
    RowResponse CreateCourseRequestReason(CreateCourseRequestReasonRequest request);
    RowResponse UpdateCourseRequestReason(UpdateCourseRequestReasonRequest request);
    RowResponse DeleteCourseRequestReason(DeleteCourseRequestReasonRequest request);
}
