/*
 * Int-keyed generic repository contract for ProfileKey, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.ProfileKey;

public interface IProfileKeyRepository : IGenericRepository<Model.Membership.ProfileKey, int>
{
}
