/*
 * Returns the UserId of the created user, or of the existing user when the username is a
 * duplicate.
 */
using System;

namespace ARAS.Service.Membership.User.Response
{
    public class AddUserResponse:BaseResponse
    {
        public Guid? UserId { get; set; }
      
    }
}
