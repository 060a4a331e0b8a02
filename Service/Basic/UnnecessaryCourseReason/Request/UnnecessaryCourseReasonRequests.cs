/*
 * Request types for the unnecessary-course-reason service. There is a list request with paging and
 * sorting, create and update requests with Title and Code, and update and delete requests that
 * name the row by UnnecessaryCourseReasonId.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.UnnecessaryCourseReason.Request;

public class GetUnnecessaryCourseReasonListRequest : LookupListRequest
{
    public GetUnnecessaryCourseReasonListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateUnnecessaryCourseReasonRequest : TitleCodeRequest
{
    public CreateUnnecessaryCourseReasonRequest()
    {
    }

    public CreateUnnecessaryCourseReasonRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateUnnecessaryCourseReasonRequest : TitleCodeRequest
{
    /// <summary>
    /// Title, Code and the id stay null, null and 0 until they are set through the properties.
    /// </summary>
    public UpdateUnnecessaryCourseReasonRequest()
    {
    }

    public UpdateUnnecessaryCourseReasonRequest(BaseRequest baseRequest, int unnecessaryCourseReasonId, string title, string code) : base(baseRequest, title, code)
    {
        UnnecessaryCourseReasonId = unnecessaryCourseReasonId;
    }

    public int UnnecessaryCourseReasonId { get; set; }
}

public class DeleteUnnecessaryCourseReasonRequest : BaseServiceRequest
{
    public DeleteUnnecessaryCourseReasonRequest()
    {
    }

    public DeleteUnnecessaryCourseReasonRequest(BaseRequest baseRequest, int unnecessaryCourseReasonId) : base(baseRequest)
    {
        UnnecessaryCourseReasonId = unnecessaryCourseReasonId;
    }

    /// <summary>
    /// Looked up together with the request's BranchId; when no row is found there, the answer still
    /// carries this same id.
    /// </summary>
    public int UnnecessaryCourseReasonId { get; set; }
}
