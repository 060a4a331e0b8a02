/*
 * Identifies a user by Guid within a branch and system type and supplies the new plain password.
 */
using System;

namespace ARAS.Service.Membership.User.Request
{
    public class UpdateUserPasswordRequest: BaseRequest
    {
        public Guid UserId { get; set; }
        public string Password { get; set; }
    }
}
