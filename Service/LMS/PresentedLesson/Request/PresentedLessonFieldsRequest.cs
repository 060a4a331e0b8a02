using Framework.Base;

namespace Service.LMS.PresentedLesson.Request;

/// <summary>
/// The presented lesson's own fields that the add and update requests set.
/// </summary>
public abstract class PresentedLessonFieldsRequest : BaseServiceRequest
{
    protected PresentedLessonFieldsRequest()
    {
    }

    protected PresentedLessonFieldsRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int? LessonGroup { get; set; }
    public string PresentedLessonTitle { get; set; }
    /// <summary>
    /// The code other systems know the lesson by; unique in the branch.
    /// </summary>
    public string PresentedLessonCode { get; set; }
    public int? Hour { get; set; }
    public string PlaceTitle { get; set; }
    public string Description { get; set; }
    public DateTime? BeginDate { get; set; }
    public DateTime? EndDate { get; set; }
    public float? PassScore { get; set; }
    public string Licensor { get; set; }
}

/// <summary>
/// A new presented lesson of a term's lesson, linked to a department (none when 0).
/// </summary>
public class AddPresentedLessonRequest : PresentedLessonFieldsRequest
{
    public AddPresentedLessonRequest()
    {
    }

    public AddPresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int DepartmentId { get; set; }
    public int TermId { get; set; }
    public int LessonId { get; set; }
}

/// <summary>
/// The lesson's new fields; a DepartmentId other than 0 replaces its departments.
/// </summary>
public class UpdatePresentedLessonRequest : AddPresentedLessonRequest
{
    public UpdatePresentedLessonRequest()
    {
    }

    public UpdatePresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
}

/// <summary>
/// Jam's update: the lesson is the one with the code.
/// </summary>
public class UpdateJamPresentedLessonRequest : PresentedLessonFieldsRequest
{
    public UpdateJamPresentedLessonRequest()
    {
    }

    public UpdateJamPresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

/// <summary>
/// Several presented lessons at once.
/// </summary>
public class CreatePresentedLessonRequest : BaseServiceRequest
{
    public CreatePresentedLessonRequest()
    {
    }

    public CreatePresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public List<AddPresentedLessonRequest> Items { get; set; } = new();
}

/// <summary>
/// A lesson another system adds: its lesson is the branch's lesson of the same code, made when there is none.
/// </summary>
public class IntegrationAddPresentedLessonRequest : BaseServiceRequest
{
    public IntegrationAddPresentedLessonRequest()
    {
    }

    public IntegrationAddPresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int DepartmentId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string PresentedLessonCode { get; set; }
    public int TermId { get; set; }
    public float? PassScore { get; set; }
}

/// <summary>
/// Users (by user name) to give a role on the lesson with the code.
/// </summary>
public class AddUserToPresentedLessonRequest : BaseServiceRequest
{
    public AddUserToPresentedLessonRequest()
    {
    }

    public AddUserToPresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string PresentedLessonCode { get; set; }
    public List<PresentedLessonUserItem> UserItems { get; set; } = new();
}

public class PresentedLessonUserItem
{
    public string Username { get; set; }
    public int RoleId { get; set; }
}

/// <summary>
/// The users of the lesson with the code.
/// </summary>
public class GetAllPresentedLessonUserInfoRequest : BaseServiceRequest
{
    public GetAllPresentedLessonUserInfoRequest(BaseRequest baseRequest, string presentedLessonCode) : base(baseRequest)
    {
        PresentedLessonCode = presentedLessonCode;
    }

    public string PresentedLessonCode { get; set; }
}
