/*
 * Repository for RoleOperationTemplate rows, adding nothing to the generic base repository.
 */
using Data.Repository;

namespace Data.Membership.RoleOperationTemplate;

#region Implementations

public class RoleOperationTemplateRepository : GenericRepository<Model.Membership.RoleOperationTemplate, int>, IRoleOperationTemplateRepository
{

}
#endregion
