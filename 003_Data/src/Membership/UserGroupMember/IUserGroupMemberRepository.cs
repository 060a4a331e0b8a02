/*
 * Repository contract for int-keyed UserGroupMember models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserGroupMember;

public interface IUserGroupMemberRepository : IGenericRepository<Model.Membership.UserGroupMember, int>
{
}
