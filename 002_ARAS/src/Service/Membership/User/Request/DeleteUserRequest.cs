/*
 * Names the user to delete by Guid; the branch and system ids come from BaseRequest.
 */
using System;

namespace ARAS.Service.Membership.User.Request
{
    public class DeleteUserRequest:BaseRequest
    {
        public Guid UserId { get; set; }
    }
}
