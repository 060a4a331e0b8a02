/*
 * Maps rows of the Membership.UserSystemBranch table, linking a user's Guid to a branch and a
 * system type by integer ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ARAS.Entity.Membership
{
    [Table("UserSystemBranch", Schema = "Membership")]
    public class UserSystemBranch
    {
      
        public Guid UserId { get; set; }
        public int BranchId { get; set; }
        public int SystemTypeId { get; set; }
    }
}
