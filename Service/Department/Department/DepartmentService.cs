/*
 * Lists, adds, renames and deletes a branch's departments. The generic Add, Update and Delete of
 * BranchRowService do the writes, working on the department repository handed to the base
 * constructor.
 */
using Data.UnitOfWork;
using Framework.Base;
using Service.Department.Department.Request;

namespace Service.Department.Department;

public class DepartmentService : BranchRowService<Model.Department.Department>, IDepartmentService
{
    public DepartmentService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.DepartmentRepository)
    {
    }

    public ListResponse<Model.Department.Department> GetDepartmentList(BaseRequest baseRequest, string departmentCode) => new()
    {
        MessageResponse = GenerateMessageResponse(baseRequest),
        Items = UnitOfWork.DepartmentRepository
            .GetList("where BranchId=@BranchId" + (string.IsNullOrEmpty(departmentCode) ? "" : " and Code=@departmentCode"),
                new { baseRequest.BranchId, departmentCode })
            .OrderBy(a => a.DepartmentId).ToList()
    };

    public RowResponse AddDepartment(AddDepartmentRequest request) =>
        Add(request, new Model.Department.Department { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// Only the title is changed; Code and BranchId stay as they were added.
    /// </summary>
    public RowResponse UpdateDepartment(UpdateDepartmentRequest request) =>
        Update(request, request.DepartmentId, row => row.Title = request.Title);

    public RowResponse DeleteDepartment(DeleteDepartmentRequest request) => Delete(request, request.DepartmentId);
}
