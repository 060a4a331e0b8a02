/*
 * Repository for PersonFailedLogin rows, adding nothing to the generic base repository.
 */
using Data.Repository;
using Model.Membership;

namespace Data.Membership.PersonFailedLogin;

#region Implementations

public class PersonFailedLoginRepository : GenericRepository<Model.Membership.PersonFailedLogin, int>, IPersonFailedLoginRepository
{

}
#endregion
