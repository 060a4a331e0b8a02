/*
 * Requests for the education-type list and for creating, changing and deleting one type.
 * TitleCodeRequest carries title and code, and update and delete add the row id.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.EducationType.Request;

/// <summary>
/// It has only the copying constructor, so it is always built with a BaseRequest and a collection
/// helper.
/// </summary>
public class GetEducationTypeListRequest : LookupListRequest
{
    public GetEducationTypeListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateEducationTypeRequest : TitleCodeRequest
{
    public CreateEducationTypeRequest()
    {
    }

    public CreateEducationTypeRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateEducationTypeRequest : TitleCodeRequest
{
    public UpdateEducationTypeRequest()
    {
    }

    public UpdateEducationTypeRequest(BaseRequest baseRequest, int educationTypeId, string title, string code) : base(baseRequest, title, code)
    {
        EducationTypeId = educationTypeId;
    }

    /// <summary>
    /// Set by the constructor or by binding through the empty constructor.
    /// </summary>
    public int EducationTypeId { get; set; }
}

public class DeleteEducationTypeRequest : BaseServiceRequest
{
    public DeleteEducationTypeRequest()
    {
    }

    public DeleteEducationTypeRequest(BaseRequest baseRequest, int educationTypeId) : base(baseRequest)
    {
        EducationTypeId = educationTypeId;
    }

    /// <summary>
    /// The delete request needs only this id beside the copied base request.
    /// </summary>
    public int EducationTypeId { get; set; }
}
