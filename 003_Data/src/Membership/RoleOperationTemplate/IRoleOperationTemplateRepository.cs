/*
 * Int-keyed generic repository contract for RoleOperationTemplate, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.RoleOperationTemplate;

public interface IRoleOperationTemplateRepository : IGenericRepository<Model.Membership.RoleOperationTemplate, int>
{
}
