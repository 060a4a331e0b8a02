/*
 * Request types for the educational-field service. The list request carries paging and sorting,
 * create and update carry Title and Code, and update and delete name the row by
 * EducationalFieldId, which the service matches together with the request's branch.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.EducationalField.Request;

public class GetEducationalFieldListRequest : LookupListRequest
{
    public GetEducationalFieldListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateEducationalFieldRequest : TitleCodeRequest
{
    /// <summary>
    /// Leaves Title and Code null until they are set through the properties.
    /// </summary>
    public CreateEducationalFieldRequest()
    {
    }

    public CreateEducationalFieldRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateEducationalFieldRequest : TitleCodeRequest
{
    public UpdateEducationalFieldRequest()
    {
    }

    public UpdateEducationalFieldRequest(BaseRequest baseRequest, int educationalFieldId, string title, string code) : base(baseRequest, title, code)
    {
        EducationalFieldId = educationalFieldId;
    }

    /// <summary>
    /// Matched together with the request's BranchId, so this id alone can't reach another branch's
    /// row.
    /// </summary>
    public int EducationalFieldId { get; set; }
}

public class DeleteEducationalFieldRequest : BaseServiceRequest
{
    public DeleteEducationalFieldRequest()
    {
    }

    public DeleteEducationalFieldRequest(BaseRequest baseRequest, int educationalFieldId) : base(baseRequest)
    {
        EducationalFieldId = educationalFieldId;
    }

    public int EducationalFieldId { get; set; }
}
