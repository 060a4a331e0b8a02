/*
 * Int-keyed generic repository contract for FailedLoginAttempt, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.FailedLoginAttempt;

public interface IFailedLoginAttemptRepository : IGenericRepository<Model.Membership.FailedLoginAttempt, int>
{
}
