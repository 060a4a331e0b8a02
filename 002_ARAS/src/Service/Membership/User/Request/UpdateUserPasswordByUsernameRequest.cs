/*
 * Identifies a user by Username within a branch and system type and supplies the new plain
 * password.
 */
namespace ARAS.Service.Membership.User.Request
{
    public class UpdateUserPasswordByUsernameRequest: BaseRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
