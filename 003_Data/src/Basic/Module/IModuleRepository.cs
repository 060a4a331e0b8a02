/*
 * Int-keyed generic repository contract for Module, with no members of its own.
 */
using Data.Repository;

namespace Data.Basic.Module;

public interface IModuleRepository : IGenericRepository<Model.Basic.Module, int>
{
}
