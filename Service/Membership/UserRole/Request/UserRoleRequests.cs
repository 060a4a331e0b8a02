using Framework.Base;
using Framework.Enums;

namespace Service.Membership.UserRole.Request;

/// <summary>
/// The user roles held on an entity; with no entity (GetAllUserRoleList), the signed-in user's.
/// </summary>
public class GetUserRoleListRequest : BaseServiceRequest
{
    public GetUserRoleListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public EEntityType EntityType { get; set; }
    public int EntityId { get; set; }
}

public class DeleteUserRoleRequest : GetUserRoleListRequest
{
    public DeleteUserRoleRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int UserId { get; set; }
}

/// <summary>
/// The role the user holds on the entity.
/// </summary>
public class SetUserRoleRequest : DeleteUserRoleRequest
{
    public SetUserRoleRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int RoleId { get; set; }
}

/// <summary>
/// The user (by user name) to take off the lesson with the code.
/// </summary>
public class RemoveUserFromPresentedLessonRequest : BaseServiceRequest
{
    public RemoveUserFromPresentedLessonRequest()
    {
    }

    public RemoveUserFromPresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Username { get; set; }
    public string PresentedLessonCode { get; set; }
}

/// <summary>
/// The user (by user name) to give the role on the lesson with the code.
/// </summary>
public class IntegrationAddUserToPresentedLessonRequest : RemoveUserFromPresentedLessonRequest
{
    public IntegrationAddUserToPresentedLessonRequest()
    {
    }

    public IntegrationAddUserToPresentedLessonRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int RoleId { get; set; }
}

/// <summary>
/// The user roles on the lesson with the code; only the user's when UserName is given.
/// </summary>
public class JamGetUserRoleListRequest : BaseServiceRequest
{
    public JamGetUserRoleListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string UserName { get; set; }
    public string PresentedLessonCode { get; set; }
}
