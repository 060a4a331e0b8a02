/*
 * Request bodies for adding, renaming and deleting a department. Each has a parameterless
 * constructor and one that hands a base request to BaseServiceRequest.
 */
using Framework.Base;

namespace Service.Department.Department.Request;

public class AddDepartmentRequest : BaseServiceRequest
{
    public AddDepartmentRequest()
    {
    }

    public AddDepartmentRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Title { get; set; }
    public string Code { get; set; }
}

public class UpdateDepartmentRequest : BaseServiceRequest
{
    public UpdateDepartmentRequest()
    {
    }

    public UpdateDepartmentRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int DepartmentId { get; set; }
    /// <summary>
    /// The only field UpdateDepartment writes; a department's code cannot be changed through this
    /// request.
    /// </summary>
    public string Title { get; set; }
}

public class DeleteDepartmentRequest : BaseServiceRequest
{
    public DeleteDepartmentRequest()
    {
    }

    public DeleteDepartmentRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int DepartmentId { get; set; }
}
