/*
 * Int-keyed generic repository contract for PersonFailedLogin, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.PersonFailedLogin;

public interface IPersonFailedLoginRepository : IGenericRepository<Model.Membership.PersonFailedLogin, int>
{
}
