/*
 * Repository contract for int-keyed UserStatus models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserStatus;

public interface IUserStatusRepository : IGenericRepository<Model.Membership.UserStatus, int>
{
}
