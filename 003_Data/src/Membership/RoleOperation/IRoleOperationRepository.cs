/*
 * Int-keyed generic repository contract for RoleOperation, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.RoleOperation;

public interface IRoleOperationRepository : IGenericRepository<Model.Membership.RoleOperation, int>
{
}
