/*
 * Repository for ProfileKey rows, adding nothing to the generic base repository.
 */
using Data.Repository;
using Model.LMS;
using Model.Membership;

namespace Data.Membership.ProfileKey;

#region Implementations

public class ProfileKeyRepository : GenericRepository<Model.Membership.ProfileKey, int>, IProfileKeyRepository
{

}
#endregion
