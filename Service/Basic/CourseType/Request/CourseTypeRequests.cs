/*
 * Requests for the course-type list and for one type's creation, change and deletion. Title and
 * code come through TitleCodeRequest, and the row id is added for update and delete.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.CourseType.Request;

/// <summary>
/// The list request is never bound directly, as it has only the copying constructor.
/// </summary>
public class GetCourseTypeListRequest : LookupListRequest
{
    public GetCourseTypeListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateCourseTypeRequest : TitleCodeRequest
{
    public CreateCourseTypeRequest()
    {
    }

    public CreateCourseTypeRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateCourseTypeRequest : TitleCodeRequest
{
    public UpdateCourseTypeRequest()
    {
    }

    public UpdateCourseTypeRequest(BaseRequest baseRequest, int courseTypeId, string title, string code) : base(baseRequest, title, code)
    {
        CourseTypeId = courseTypeId;
    }

    /// <summary>
    /// Set by the constructor or by binding through the empty constructor.
    /// </summary>
    public int CourseTypeId { get; set; }
}

public class DeleteCourseTypeRequest : BaseServiceRequest
{
    public DeleteCourseTypeRequest()
    {
    }

    public DeleteCourseTypeRequest(BaseRequest baseRequest, int courseTypeId) : base(baseRequest)
    {
        CourseTypeId = courseTypeId;
    }

    public int CourseTypeId { get; set; }
}
