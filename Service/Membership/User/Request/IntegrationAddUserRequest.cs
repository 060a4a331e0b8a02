/*
 * Carries a user added by IntegrationAddUser. The names go straight onto the user row, and the
 * user joins one department with one branch role. No required-field pairs or patterns are passed
 * to CheckNewUser.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class IntegrationAddUserRequest : BaseServiceRequest
{
    public IntegrationAddUserRequest()
    {
    }

    public IntegrationAddUserRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int DepartmentId { get; set; }
    public int RoleId { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public bool IsActive { get; set; }
}
