/*
 * Implements IUserStatusTypeRepository wholly through the inherited GenericRepository over
 * UserStatusType models.
 */
using Data.Repository;

namespace Data.Membership.UserStatusType;

public class UserStatusTypeRepository : GenericRepository<Model.Membership.UserStatusType, int>, IUserStatusTypeRepository
{
}
