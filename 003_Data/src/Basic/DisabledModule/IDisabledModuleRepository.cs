/*
 * Int-keyed generic repository contract for DisabledModule, with no members of its own.
 */
using Data.Repository;

namespace Data.Basic.DisabledModule;

public interface IDisabledModuleRepository : IGenericRepository<Model.Basic.DisabledModule, int>
{
}
