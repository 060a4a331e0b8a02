/*
 * Request types for the employee-type service. Update and delete name the row by EmployeeTypeId,
 * and create and update carry Title and Code through TitleCodeRequest.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.EmployeeType.Request;

public class GetEmployeeTypeListRequest : LookupListRequest
{
    /// <summary>
    /// The CollectionHelper is kept as given and passed on to the repository's list query.
    /// </summary>
    public GetEmployeeTypeListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateEmployeeTypeRequest : TitleCodeRequest
{
    public CreateEmployeeTypeRequest()
    {
    }

    public CreateEmployeeTypeRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateEmployeeTypeRequest : TitleCodeRequest
{
    public UpdateEmployeeTypeRequest()
    {
    }

    public UpdateEmployeeTypeRequest(BaseRequest baseRequest, int employeeTypeId, string title, string code) : base(baseRequest, title, code)
    {
        EmployeeTypeId = employeeTypeId;
    }

    public int EmployeeTypeId { get; set; }
}

public class DeleteEmployeeTypeRequest : BaseServiceRequest
{
    public DeleteEmployeeTypeRequest()
    {
    }

    /// <summary>
    /// Delete has no Title or Code, so it derives from BaseServiceRequest rather than
    /// TitleCodeRequest.
    /// </summary>
    public DeleteEmployeeTypeRequest(BaseRequest baseRequest, int employeeTypeId) : base(baseRequest)
    {
        EmployeeTypeId = employeeTypeId;
    }

    public int EmployeeTypeId { get; set; }
}
