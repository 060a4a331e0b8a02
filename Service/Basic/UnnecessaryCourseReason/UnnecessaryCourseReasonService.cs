/*
 * Serves the branch's reasons a course is unnecessary. The list is read straight from the
 * UnnecessaryCourseReason repository for the request's branch and page. Create, update and delete
 * go through BranchRowService, which stamps the create or update time and requires an updated or
 * deleted row to carry the request's BranchId.
 */
using Data.Basic.UnnecessaryCourseReason.Dtos;
using Data.UnitOfWork;
using Service.Basic.UnnecessaryCourseReason.Request;

namespace Service.Basic.UnnecessaryCourseReason;

public class UnnecessaryCourseReasonService : BranchRowService<Model.Basic.UnnecessaryCourseReason>, IUnnecessaryCourseReasonService
{
    public UnnecessaryCourseReasonService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.UnnecessaryCourseReasonRepository)
    {
    }

    public ListResponse<GetUnnecessaryCourseReasonItemDto> GetUnnecessaryCourseReasonList(GetUnnecessaryCourseReasonListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.UnnecessaryCourseReasonRepository.FetchUnnecessaryCourseReasonList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// The answer carries the new id, or 0 when the repository returns none.
    /// </summary>
    public RowResponse CreateUnnecessaryCourseReason(CreateUnnecessaryCourseReasonRequest request) =>
        Add(request, new Model.Basic.UnnecessaryCourseReason { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    public RowResponse UpdateUnnecessaryCourseReason(UpdateUnnecessaryCourseReasonRequest request) =>
        Update(request, request.UnnecessaryCourseReasonId, row => (row.Title, row.Code) = (request.Title, request.Code));

    /// <summary>
    /// Deletes only after a row with this id is found in the request's branch.
    /// </summary>
    public RowResponse DeleteUnnecessaryCourseReason(DeleteUnnecessaryCourseReasonRequest request) => Delete(request, request.UnnecessaryCourseReasonId);
}
