/*
 * Carries a user's new IsActive flag, scoped by branch and system type, with an unchecked
 * constructor for binding.
 */
using System;

namespace ARAS.Service.Membership.User.Request
{
    public class UpdateStatusRequest : BaseRequest
    {
        public UpdateStatusRequest()
        {


        }
        /// <summary>
        /// userId is taken as given; Guid.Empty is not rejected.
        /// </summary>
        public UpdateStatusRequest(Guid userId, int branchId, int systemTypeId)
        {
            if (branchId == 0)
                throw new Exception("BranchId Is Required");
            if (systemTypeId == 0)
                throw new Exception("SystemTypeId Is Required");

            UserId = userId;
            BranchId = branchId;
            SystemTypeId = systemTypeId;
        }
        public Guid UserId { get; set; }
        public bool IsActive { get; set; }
    }
}
