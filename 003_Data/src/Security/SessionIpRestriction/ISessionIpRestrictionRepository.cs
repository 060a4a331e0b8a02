/*
 * Repository contract for int-keyed SessionIpRestriction models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Security.SessionIpRestriction;

public interface ISessionIpRestrictionRepository : IGenericRepository<Model.Security.SessionIpRestriction, int>
{
}
