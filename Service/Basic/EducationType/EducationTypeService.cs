/*
 * Manages the branch's education types. The list is read straight from the repository by branch
 * and collection helper, and create, update and delete go through BranchRowService, which holds
 * the education-type repository.
 */
using Data.Basic.EducationType.Dtos;
using Data.UnitOfWork;
using Service.Basic.EducationType.Request;

namespace Service.Basic.EducationType;

public class EducationTypeService : BranchRowService<Model.Basic.EducationType>, IEducationTypeService
{
    public EducationTypeService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.EducationTypeRepository)
    {
    }

    public ListResponse<GetEducationTypeItemDto> GetEducationTypeList(GetEducationTypeListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.EducationTypeRepository.FetchEducationTypeList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// BranchId is copied from the request, so a new type is created in the caller's branch.
    /// </summary>
    public RowResponse CreateEducationType(CreateEducationTypeRequest request) =>
        Add(request, new Model.Basic.EducationType { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// The setter replaces title and code together, and any value the request leaves null is copied
    /// as null.
    /// </summary>
    public RowResponse UpdateEducationType(UpdateEducationTypeRequest request) =>
        Update(request, request.EducationTypeId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteEducationType(DeleteEducationTypeRequest request) => Delete(request, request.EducationTypeId);
}
