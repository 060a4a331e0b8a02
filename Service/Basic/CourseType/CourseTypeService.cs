/*
 * Manages the branch's course types. The write methods delegate to BranchRowService, which holds
 * the course-type repository, and the list comes from the repository by branch and collection
 * helper, answered with the default Success message.
 */
using Data.Basic.CourseType.Dtos;
using Data.UnitOfWork;
using Service.Basic.CourseType.Request;

namespace Service.Basic.CourseType;

public class CourseTypeService : BranchRowService<Model.Basic.CourseType>, ICourseTypeService
{
    public CourseTypeService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.CourseTypeRepository)
    {
    }

    public ListResponse<GetCourseTypeItemDto> GetCourseTypeList(GetCourseTypeListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.CourseTypeRepository.FetchCourseTypeList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// BranchId is taken from the request so that the new type joins the caller's branch.
    /// </summary>
    public RowResponse CreateCourseType(CreateCourseTypeRequest request) =>
        Add(request, new Model.Basic.CourseType { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// Update passes the id and a setter that overwrites title and code together.
    /// </summary>
    public RowResponse UpdateCourseType(UpdateCourseTypeRequest request) =>
        Update(request, request.CourseTypeId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteCourseType(DeleteCourseTypeRequest request) => Delete(request, request.CourseTypeId);
}
