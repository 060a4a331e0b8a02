/*
 * Repository for UserGroupMember rows; everything comes from the generic base.
 */
using Data.Repository;

namespace Data.Membership.UserGroupMember;

#region Implementations

public class UserGroupMemberRepository : GenericRepository<Model.Membership.UserGroupMember, int>, IUserGroupMemberRepository
{

}
#endregion
