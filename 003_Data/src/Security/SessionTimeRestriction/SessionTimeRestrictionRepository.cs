/*
 * Data access for SessionTimeRestriction rows, using only the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Security;

namespace Data.Security.SessionTimeRestriction;

public class SessionTimeRestrictionRepository :GenericRepository<Model.Security.SessionTimeRestriction,int>, ISessionTimeRestrictionRepository
{
}
