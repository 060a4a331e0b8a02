/*
 * Repository for FailedLoginAttempt rows; everything comes from the generic base repository.
 */
using Data.Repository;

namespace Data.Membership.FailedLoginAttempt;

#region Implementations

public class FailedLoginAttemptRepository : GenericRepository<Model.Membership.FailedLoginAttempt, int>, IFailedLoginAttemptRepository
{

}
#endregion
