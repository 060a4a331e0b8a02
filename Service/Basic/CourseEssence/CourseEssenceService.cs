/*
 * Manages the branch's course essences on top of BranchRowService, which receives the
 * course-essence repository and supplies the Add, Update and Delete that the write methods call.
 * The list is read straight from the repository, filtered by the request's branch and shaped by
 * its collection helper.
 */
using Data.Basic.CourseEssence.Dtos;
using Data.UnitOfWork;
using Service.Basic.CourseEssence.Request;

namespace Service.Basic.CourseEssence;

public class CourseEssenceService : BranchRowService<Model.Basic.CourseEssence>, ICourseEssenceService
{
    public CourseEssenceService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.CourseEssenceRepository)
    {
    }

    public ListResponse<CourseEssenceItemDto> GetCourseEssenceList(GetCourseEssenceListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.CourseEssenceRepository.FetchEducationalFieldList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// BranchId comes from the request, not the caller's input, so a new row belongs to the
    /// caller's branch.
    /// </summary>
    public RowResponse CreateCourseEssence(CreateCourseEssenceRequest request) =>
        Add(request, new Model.Basic.CourseEssence { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    public RowResponse UpdateCourseEssence(UpdateCourseEssenceRequest request) =>
        Update(request, request.CourseEssenceId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteCourseEssence(DeleteCourseEssenceRequest request) => Delete(request, request.CourseEssenceId);
}
