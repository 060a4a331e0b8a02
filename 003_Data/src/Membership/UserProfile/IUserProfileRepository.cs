/*
 * Repository contract for int-keyed UserProfile models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserProfile;

public interface IUserProfileRepository : IGenericRepository<Model.Membership.UserProfile, int>
{
}
