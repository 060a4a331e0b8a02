/*
 * Requests for listing, adding, changing and deleting course request reasons. The list request
 * forwards its collection helper, title and code live in TitleCodeRequest, and update and delete
 * carry the reason's id.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.CourseRequestReason.Request;

/// <summary>
/// Built only through this constructor, since it lacks a parameterless one.
/// </summary>
public class GetCourseRequestReasonListRequest : LookupListRequest
{
    public GetCourseRequestReasonListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateCourseRequestReasonRequest : TitleCodeRequest
{
    public CreateCourseRequestReasonRequest()
    {
    }

    public CreateCourseRequestReasonRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateCourseRequestReasonRequest : TitleCodeRequest
{
    public UpdateCourseRequestReasonRequest()
    {
    }

    public UpdateCourseRequestReasonRequest(BaseRequest baseRequest, int courseRequestReasonId, string title, string code) : base(baseRequest, title, code)
    {
        CourseRequestReasonId = courseRequestReasonId;
    }

    /// <summary>
    /// Filled by the constructor or, for a bound body, by model binding.
    /// </summary>
    public int CourseRequestReasonId { get; set; }
}

public class DeleteCourseRequestReasonRequest : BaseServiceRequest
{
    public DeleteCourseRequestReasonRequest()
    {
    }

    public DeleteCourseRequestReasonRequest(BaseRequest baseRequest, int courseRequestReasonId) : base(baseRequest)
    {
        CourseRequestReasonId = courseRequestReasonId;
    }

    /// <summary>
    /// Only the id and the copied base request reach the Delete method.
    /// </summary>
    public int CourseRequestReasonId { get; set; }
}
