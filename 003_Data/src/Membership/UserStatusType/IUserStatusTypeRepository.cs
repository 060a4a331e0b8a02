/*
 * Repository contract for int-keyed UserStatusType models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserStatusType;

public interface IUserStatusTypeRepository : IGenericRepository<Model.Membership.UserStatusType, int>
{
}
