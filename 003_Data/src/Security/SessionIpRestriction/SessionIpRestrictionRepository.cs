/*
 * Data access for SessionIpRestriction rows, using only the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Security;

namespace Data.Security.SessionIpRestriction;

public class SessionIpRestrictionRepository  : GenericRepository<Model.Security.SessionIpRestriction,int>, ISessionIpRestrictionRepository
{
}
