/*
 * Implements IUserStatusRepository wholly through the inherited GenericRepository over UserStatus
 * models.
 */
using Data.Repository;

namespace Data.Membership.UserStatus;

public class UserStatusRepository : GenericRepository<Model.Membership.UserStatus, int>, IUserStatusRepository
{
}
