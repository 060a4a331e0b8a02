/*
 * Serves the branch's employee types. The list goes straight to the EmployeeType repository with
 * the request's branch and paging, and create, update and delete run BranchRowService's Add,
 * Update and Delete on that same repository.
 */
using Data.Basic.EmployeeType.Dtos;
using Data.UnitOfWork;
using Service.Basic.EmployeeType.Request;

namespace Service.Basic.EmployeeType;

public class EmployeeTypeService : BranchRowService<Model.Basic.EmployeeType>, IEmployeeTypeService
{
    public EmployeeTypeService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.EmployeeTypeRepository)
    {
    }

    public ListResponse<GetEmployeeTypeItemDto> GetEmployeeTypeList(GetEmployeeTypeListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.EmployeeTypeRepository.FetchEmployeeTypeList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// BranchId is copied from the request, so the new type belongs to the caller's branch.
    /// </summary>
    public RowResponse CreateEmployeeType(CreateEmployeeTypeRequest request) =>
        Add(request, new Model.Basic.EmployeeType { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// The lambda runs only after the row is found in the branch, and it leaves BranchId untouched.
    /// </summary>
    public RowResponse UpdateEmployeeType(UpdateEmployeeTypeRequest request) =>
        Update(request, request.EmployeeTypeId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteEmployeeType(DeleteEmployeeTypeRequest request) => Delete(request, request.EmployeeTypeId);
}
