/*
 * Status-only response, also returned by the password and delete operations.
 */
namespace ARAS.Service.Membership.User.Response
{
    public class UpdateStatusResponse:BaseResponse
    {
    }
}
