/*
 * Carries login credentials plus BranchId and SystemTypeId, set through its only constructor,
 * which checks them.
 */
using System;

namespace ARAS.Service.Membership.User.Request
{
    public class LoginRequest : BaseRequest
    {
        public LoginRequest(string username, string password, int branchId, int systemTypeId)
        {
            // Only null is rejected, so an empty or blank username passes, unlike the password,
            // which must not be blank.
            if (username == null)
                throw new Exception("Username Is Required");
            if (string.IsNullOrWhiteSpace(password))
                throw new Exception("Password Is Required");
            // Zero counts as missing for both ids; negative values pass.
            if (branchId == 0)
                throw new Exception("BranchId Is Required");
            if (systemTypeId == 0)
                throw new Exception("SystemTypeId Is Required");
          
            Username = username;
            Password = password;
            BranchId = branchId;
            SystemTypeId = systemTypeId;
          
        }
        public string Username { get; set; }
        public string Password { get; set; }

    }
}
