/*
 * Data access for SessionAgentRestriction rows, using only the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Security;

namespace Data.Security.SessionAgentRestriction;

public class SessionAgentRestrictionRepository  : GenericRepository<Model.Security.SessionAgentRestriction,int>, ISessionAgentRestrictionRepository
{
}
