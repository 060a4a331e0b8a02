/*
 * Generic int-keyed repository for disabled module records, with no extra members.
 */
using Data.Repository;

namespace Data.Basic.DisabledModule
{
    public class DisabledModuleRepository:
        GenericRepository<Model.Basic.DisabledModule,int>,IDisabledModuleRepository
    {
    }
}
