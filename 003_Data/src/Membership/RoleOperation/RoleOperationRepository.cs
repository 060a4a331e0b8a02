/*
 * Repository for RoleOperation rows; the generic base supplies everything.
 */
using Data.Repository;

namespace Data.Membership.RoleOperation;

#region Implementations

public class RoleOperationRepository : GenericRepository<Model.Membership.RoleOperation, int>, IRoleOperationRepository
{

}
#endregion
