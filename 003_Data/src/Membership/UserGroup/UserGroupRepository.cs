/*
 * Repository for UserGroup rows; everything comes from the generic base.
 */
using Data.Repository;
using Model.Membership;

namespace Data.Membership.UserGroup;

#region Implementations

public class UserGroupRepository : GenericRepository<Model.Membership.UserGroup, int>, IUserGroupRepository
{

}
#endregion
