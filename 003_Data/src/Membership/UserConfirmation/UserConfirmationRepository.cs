/*
 * Repository for UserConfirmation rows, adding nothing to the generic base repository.
 */
using Data.Repository;
using Model.Membership;

namespace Data.Membership.UserConfirmation;

#region Implementations

public class UserConfirmationRepository : GenericRepository<Model.Membership.UserConfirmation, int>, IUserConfirmationRepository
{

}
#endregion
