/*
 * Declares the membership operations the controller calls. Each takes a request carrying BranchId
 * and SystemTypeId and returns a response with a status code; the password and delete operations
 * share UpdateStatusResponse.
 */
using ARAS.Service.Membership.User.Request;
using ARAS.Service.Membership.User.Response;

namespace ARAS.Service.Membership.User
{
    public interface IUserService
    {
        LoginResponse Login(LoginRequest request);
        AddUserResponse AddUser(AddUserRequest request);
        UpdateUserResponse UpdateUser(UpdateUserRequest request);
        UpdateStatusResponse UpdateStatus(UpdateStatusRequest request);
        UpdateStatusResponse UpdatePassword(UpdateUserPasswordRequest request);
        UpdateStatusResponse UpdatePasswordByUsername(UpdateUserPasswordByUsernameRequest request);
        UpdateStatusResponse DeleteUser(DeleteUserRequest request);
    }
}
