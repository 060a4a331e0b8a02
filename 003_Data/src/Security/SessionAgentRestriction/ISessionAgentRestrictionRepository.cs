/*
 * Repository contract for int-keyed SessionAgentRestriction models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Security.SessionAgentRestriction;

public interface ISessionAgentRestrictionRepository : IGenericRepository<Model.Security.SessionAgentRestriction, int>
{
}
