/*
 * Requests for the education-method list and for adding, changing and deleting one method. The
 * list request hands its collection helper to LookupListRequest, and create and update hand title
 * and code to TitleCodeRequest.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.EducationMethod.Request;

/// <summary>
/// No parameterless constructor here, so this request is always built from a BaseRequest and a
/// collection helper.
/// </summary>
public class GetEducationMethodListRequest : LookupListRequest
{
    public GetEducationMethodListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateEducationMethodRequest : TitleCodeRequest
{
    public CreateEducationMethodRequest()
    {
    }

    public CreateEducationMethodRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateEducationMethodRequest : TitleCodeRequest
{
    public UpdateEducationMethodRequest()
    {
    }

    public UpdateEducationMethodRequest(BaseRequest baseRequest, int educationMethodId, string title, string code) : base(baseRequest, title, code)
    {
        EducationMethodId = educationMethodId;
    }

    /// <summary>
    /// Set by the constructor, or by model binding for a bound body.
    /// </summary>
    public int EducationMethodId { get; set; }
}

public class DeleteEducationMethodRequest : BaseServiceRequest
{
    public DeleteEducationMethodRequest()
    {
    }

    public DeleteEducationMethodRequest(BaseRequest baseRequest, int educationMethodId) : base(baseRequest)
    {
        EducationMethodId = educationMethodId;
    }

    /// <summary>
    /// The delete request carries only this id beside the copied base request.
    /// </summary>
    public int EducationMethodId { get; set; }
}
