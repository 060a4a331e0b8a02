/*
 * Exposes the user operations as POST actions that hand each request to IUserService and pass the
 * service's response to BaseResult. Login, AddUser, UpdateUser and UpdateStatus rebuild the bound
 * request through its checking constructor, so a missing username, password, name, BranchId or
 * SystemTypeId throws before the service runs. The password and delete actions pass the bound
 * object straight through with no such checks.
 */
using ARAS.Service.Membership.User;
using ARAS.Service.Membership.User.Request;
using Microsoft.AspNetCore.Mvc;

namespace ARAS.Controllers
{
    public class UserController : BaseApi
    {
        private readonly IUserService _userService;
        public UserController(IUserService userService)
        {
            _userService = userService;
        }
        [HttpPost]
        public IActionResult Login([FromBody] LoginRequest request)
        {
            // The rebuilt request keeps only username, password and the two ids; the constructor
            // rejects a null username, a blank password and zero ids.
            return BaseResult(_userService.Login(new LoginRequest(request.Username, request.Password, request.BranchId, request.SystemTypeId)));

        }

        #region AddUser
        [HttpPost]
        public IActionResult AddUser([FromBody] AddUserRequest request)
        {
            // Only IsActive, FirstName and LastName are copied onto the rebuilt request, so a
            // UserId sent by the client is dropped and the service generates a new one.
            return BaseResult(_userService.AddUser(new AddUserRequest(request.Username, request.Password, request.BranchId, request.SystemTypeId)
            { IsActive = request.IsActive, FirstName = request.FirstName, LastName = request.LastName }));

        }

        #endregion

        #region UpdateUser

        [HttpPost]
        public IActionResult UpdateUser([FromBody] UpdateUserRequest request)
        {
            // The constructor does not check UserId, so whatever Guid was bound is passed on as
            // is.
            return BaseResult(_userService.UpdateUser(new UpdateUserRequest(request.UserId, request.FirstName, request.LastName, request.BranchId, request.SystemTypeId)
            { IsActive = request.IsActive }));

        }

        #endregion

        #region UpdateStatus

        [HttpPost]
        public IActionResult UpdateStatus([FromBody] UpdateStatusRequest request)
        {
            return BaseResult(_userService.UpdateStatus(new UpdateStatusRequest(request.UserId, request.BranchId, request.SystemTypeId) { IsActive = request.IsActive }));
        }

        #endregion

        #region UpdatePassword


        [HttpPost]
        public IActionResult UpdatePassword([FromBody] UpdateUserPasswordRequest request)
        {
            // No constructor runs here, so the bound UserId, Password and ids reach the service
            // unchecked.
            return BaseResult(_userService.UpdatePassword(request));
        }

        [HttpPost]
        public IActionResult UpdatePasswordByUsername([FromBody] UpdateUserPasswordByUsernameRequest request)
        {
            return BaseResult(_userService.UpdatePasswordByUsername(request));
        }
        #endregion

        #region Delete

        [HttpPost]
        public IActionResult DeleteUser([FromBody] DeleteUserRequest request)
        {
            // The service answers Success even when no user matches in the branch and system type.
            return BaseResult(_userService.DeleteUser(request));
        }

        #endregion
    }
}
