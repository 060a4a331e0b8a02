/*
 * Repository contract for int-keyed UserGroup models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserGroup;

public interface IUserGroupRepository : IGenericRepository<Model.Membership.UserGroup, int>
{
}
