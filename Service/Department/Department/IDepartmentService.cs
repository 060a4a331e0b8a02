using Framework.Base;
using Service.Department.Department.Request;

namespace Service.Department.Department;

/// <summary>
/// The branch's departments (Department.Department: title and code, no parent; a department's place shows only in
/// its code).
/// </summary>
public interface IDepartmentService
{
    /// <summary>The branch's departments by id; with a code, only those of that code.</summary>
    ListResponse<Model.Department.Department> GetDepartmentList(BaseRequest baseRequest, string departmentCode);

    /// <summary>Adds a department to the branch; the answer carries its id.</summary>
    RowResponse AddDepartment(AddDepartmentRequest request);

    /// <summary>Renames a department of the branch (RecordNotFound for one the branch doesn't hold).</summary>
    RowResponse UpdateDepartment(UpdateDepartmentRequest request);

    /// <summary>Deletes a department of the branch (RecordNotFound for one the branch doesn't hold).</summary>
    RowResponse DeleteDepartment(DeleteDepartmentRequest request);
}
