/*
 * Returns the id UserStore.Create gave the new user; it stays 0 when the add is refused.
 */
using Framework.Base;

namespace Service.Membership.User.Response;

public class AddUserResponse : BaseResponse
{
    public int UserId { get; set; }
}
