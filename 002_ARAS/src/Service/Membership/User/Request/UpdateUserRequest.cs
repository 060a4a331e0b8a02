/*
 * Carries a user's new first name, last name and IsActive flag within a branch and system type.
 * The checking constructor rejects blank names and zero ids; IsActive is set afterwards through an
 * initializer.
 */
using System;

namespace ARAS.Service.Membership.User.Request
{
    public class UpdateUserRequest:BaseRequest
    {
        public UpdateUserRequest()
        {}
        /// <summary>
        /// userId is not validated, so any Guid passes.
        /// </summary>
        public UpdateUserRequest(Guid userId,string firstName,string lastName,int branchId,int systemTypeId)
        {
            if (string.IsNullOrWhiteSpace(firstName))
                throw new Exception("FirstName Is Required");
            if (string.IsNullOrWhiteSpace(lastName))
                throw new Exception("LastName Is Required");
            if (branchId == 0)
                throw new Exception("BranchId Is Required");
            if (systemTypeId == 0)
                throw new Exception("SystemTypeId Is Required");
            UserId = userId;
            FirstName = firstName;
            LastName = lastName;
            BranchId = branchId;
            SystemTypeId = systemTypeId;
           
        }
        public Guid UserId { get; set; }
        public bool IsActive { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
