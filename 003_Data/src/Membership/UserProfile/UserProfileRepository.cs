/*
 * Repository for UserProfile rows, relying entirely on the generic base.
 */
using Data.Repository;

namespace Data.Membership.UserProfile;

#region Implementations

public class UserProfileRepository : GenericRepository<Model.Membership.UserProfile, int>, IUserProfileRepository
{

}
#endregion
