/*
 * Repository contract for int-keyed SessionTimeRestriction models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Security.SessionTimeRestriction;

public interface ISessionTimeRestrictionRepository : IGenericRepository<Model.Security.SessionTimeRestriction, int>
{
}
