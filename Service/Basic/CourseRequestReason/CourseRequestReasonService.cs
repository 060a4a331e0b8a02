/*
 * Manages the branch's reasons for requesting a course. BranchRowService is given the matching
 * repository and does the row work behind create, update and delete, while the list goes straight
 * to the repository with the branch id and the request's collection helper.
 */
using Data.Basic.CourseRequestReason.Dtos;
using Data.UnitOfWork;
using Service.Basic.CourseRequestReason.Request;

namespace Service.Basic.CourseRequestReason;

public class CourseRequestReasonService : BranchRowService<Model.Basic.CourseRequestReason>, ICourseRequestReasonService
{
    public CourseRequestReasonService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.CourseRequestReasonRepository)
    {
    }

    public ListResponse<GetCourseRequestReasonItemDto> GetCourseRequestReasonList(GetCourseRequestReasonListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.CourseRequestReasonRepository.FetchCourseRequestReasonList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// The new row takes its branch from the request, so one branch cannot add rows to another.
    /// </summary>
    public RowResponse CreateCourseRequestReason(CreateCourseRequestReasonRequest request) =>
        Add(request, new Model.Basic.CourseRequestReason { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// The lambda copies both title and code onto the loaded row, so a null in the request is
    /// written as it stands.
    /// </summary>
    public RowResponse UpdateCourseRequestReason(UpdateCourseRequestReasonRequest request) =>
        Update(request, request.CourseRequestReasonId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteCourseRequestReason(DeleteCourseRequestReasonRequest request) => Delete(request, request.CourseRequestReasonId);
}
