/*
 * Generic int-keyed repository for module records, with no extra members.
 */
using Data.Repository;

namespace Data.Basic.Module
{
    public class ModuleRepository: GenericRepository<Model.Basic.Module, int>, IModuleRepository
    {
    }
}
