/*
 * Carries the logged-in user's details; Password holds the stored hash, not the plain text.
 */
using System;

namespace ARAS.Service.Membership.User.Response
{
    public class LoginResponse:BaseResponse
    {
        public Guid UserId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
