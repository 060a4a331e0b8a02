using Framework.Base;

namespace Service.Membership.User.Request;

/// <summary>
/// The fields an administrator adds or updates a user with.
/// </summary>
public abstract class UserFieldsRequest : UserDetailFields
{
    protected UserFieldsRequest()
    {
    }

    protected UserFieldsRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public List<int> DepartmentIdList { get; set; }
    /// <summary>The user's role on the branch.</summary>
    public int RoleId { get; set; }
    public string SecurityQuestion { get; set; }
    public string Answer { get; set; }
    public bool IsLockedOut { get; set; }
    public bool IsActive { get; set; }
}
