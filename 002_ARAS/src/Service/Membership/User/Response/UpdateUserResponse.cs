/*
 * Status-only response returned by UpdateUser.
 */
namespace ARAS.Service.Membership.User.Response
{
    public class UpdateUserResponse:BaseResponse
    {
    }
}
