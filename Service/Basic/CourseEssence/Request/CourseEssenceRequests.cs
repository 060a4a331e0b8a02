/*
 * Requests for the course-essence list and for creating, changing and deleting one essence. The
 * list request hands its collection helper to LookupListRequest, create and update hand title and
 * code to TitleCodeRequest, and update and delete add the row id.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.CourseEssence.Request;

/// <summary>
/// It has no parameterless constructor, so it is always built from a BaseRequest and a collection
/// helper.
/// </summary>
public class GetCourseEssenceListRequest : LookupListRequest
{
    public GetCourseEssenceListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateCourseEssenceRequest : TitleCodeRequest
{
    public CreateCourseEssenceRequest()
    {
    }

    public CreateCourseEssenceRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateCourseEssenceRequest : TitleCodeRequest
{
    public UpdateCourseEssenceRequest()
    {
    }

    public UpdateCourseEssenceRequest(BaseRequest baseRequest, int courseEssenceId, string title, string code) : base(baseRequest, title, code)
    {
        CourseEssenceId = courseEssenceId;
    }

    /// <summary>
    /// Set by the constructor, or by model binding through the parameterless one.
    /// </summary>
    public int CourseEssenceId { get; set; }
}

public class DeleteCourseEssenceRequest : BaseServiceRequest
{
    public DeleteCourseEssenceRequest()
    {
    }

    public DeleteCourseEssenceRequest(BaseRequest baseRequest, int courseEssenceId) : base(baseRequest)
    {
        CourseEssenceId = courseEssenceId;
    }

    public int CourseEssenceId { get; set; }
}
