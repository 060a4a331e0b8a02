/*
 * Request types that each name one presented lesson through the PresentedLessonId they inherit
 * from a shared abstract base. Most add nothing more, while a few add a CDN address, an active
 * flag, a title, code and pass score, or a user and a role. The constructors that take a
 * BaseRequest pass it on to BaseServiceRequest. The parameterless ones leave every property at its
 * default for the caller to fill.
 */
using Framework.Base;

namespace Service.LMS.PresentedLesson.Request;

/// <summary>
/// A request about one presented lesson; the requests below ask only for it.
/// </summary>
public abstract class PresentedLessonRequest : BaseServiceRequest
{
    protected PresentedLessonRequest()
    {
    }

    protected PresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Every constructor in this file leaves it at 0 except CheckActivityPresentedLessonRequest's
    /// second one, so callers of the others must set it before the request is used.
    /// </summary>
    public int PresentedLessonId { get; set; }
}

public class GetPresentedLessonTeacherRequest : PresentedLessonRequest
{
    public GetPresentedLessonTeacherRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetPresentedLessonWorkbookRequest : PresentedLessonRequest
{
    public GetPresentedLessonWorkbookRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetLearningPathRequest : PresentedLessonRequest
{
    public GetLearningPathRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetSideBarLearningPathRequest : PresentedLessonRequest
{
    public GetSideBarLearningPathRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetTakeCourseLearningPathRequest : PresentedLessonRequest
{
    public GetTakeCourseLearningPathRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetPresentedLessonProgressRequest : PresentedLessonRequest
{
    public GetPresentedLessonProgressRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetPresentedLessonInformationRequest : PresentedLessonRequest
{
    public GetPresentedLessonInformationRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// The CDN the lesson's image is served from (setting RepositoryCdnUrl).
    /// </summary>
    public string CdnUrl { get; set; }
}

/// <summary>
/// It declares nothing of its own, so it carries the same lesson id and CdnUrl as
/// GetPresentedLessonInformationRequest.
/// </summary>
public class GetPresentedLessonMinimalDetailRequest : GetPresentedLessonInformationRequest
{
    public GetPresentedLessonMinimalDetailRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class CheckActivityPresentedLessonRequest : PresentedLessonRequest
{
    public CheckActivityPresentedLessonRequest()
    {
    }

    /// <summary>
    /// Unlike its siblings, it takes the id as an argument; the others get PresentedLessonId set
    /// after they are built.
    /// </summary>
    public CheckActivityPresentedLessonRequest(BaseRequest baseRequest, int presentedLessonId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
    }
}

public class DeletePresentedLessonRequest : PresentedLessonRequest
{
    public DeletePresentedLessonRequest()
    {
    }

    public DeletePresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class ChangePresentedLessonActiveStatusRequest : PresentedLessonRequest
{
    public ChangePresentedLessonActiveStatusRequest()
    {
    }

    public ChangePresentedLessonActiveStatusRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// A bool defaults to false, so a request that never sets it asks for the inactive state.
    /// </summary>
    public bool IsActive { get; set; }
}

/// <summary>
/// Beside the id it carries only a title, a code and a pass score, a narrower set than
/// PresentedLessonFieldsRequest.
/// </summary>
public class UpdatePresentedLessonByIdRequest : PresentedLessonRequest
{
    public UpdatePresentedLessonByIdRequest()
    {
    }

    public UpdatePresentedLessonByIdRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string PresentedLessonTitle { get; set; }
    public string PresentedLessonCode { get; set; }
    public float? PassScore { get; set; }
}

/// <summary>
/// The body of PresentedLessonController.DeleteUserFromPresentedLesson: the user to take off the lesson.
/// </summary>
public class DeleteUserFromPresentedLessonRequest : PresentedLessonRequest
{
    /// <summary>
    /// No constructor is declared, so this type and SetUserToPresentedLessonRequest are built
    /// through the implicit parameterless one, which runs PresentedLessonRequest's protected
    /// parameterless constructor.
    /// </summary>
    public int UserId { get; set; }
}

/// <summary>
/// The body of PresentedLessonController.AddUserToPresentedLesson and UpdateUserRoleToPresentedLesson: the user
/// and the role he holds on the lesson.
/// </summary>
public class SetUserToPresentedLessonRequest : DeleteUserFromPresentedLessonRequest
{
    /// <summary>
    /// PresentedLessonId and UserId come from the delete request it derives from, so RoleId is its
    /// only own field.
    /// </summary>
    public int RoleId { get; set; }
}
