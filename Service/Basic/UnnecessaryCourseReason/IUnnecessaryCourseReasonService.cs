using Data.Basic.UnnecessaryCourseReason.Dtos;
using Service.Basic.UnnecessaryCourseReason.Request;

namespace Service.Basic.UnnecessaryCourseReason;

/// <summary>
/// The branch's reasons a course is unnecessary (Basic.UnnecessaryCourseReason): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface IUnnecessaryCourseReasonService
{
    ListResponse<GetUnnecessaryCourseReasonItemDto> GetUnnecessaryCourseReasonList(GetUnnecessaryCourseReasonListRequest request);
    RowResponse CreateUnnecessaryCourseReason(CreateUnnecessaryCourseReasonRequest request);
    RowResponse UpdateUnnecessaryCourseReason(UpdateUnnecessaryCourseReasonRequest request);
    RowResponse DeleteUnnecessaryCourseReason(DeleteUnnecessaryCourseReasonRequest request);
}
