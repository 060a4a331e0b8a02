/*
 * Exposes BranchOperationDisable records through the generic repository, adding no queries of its
 * own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.BranchOperationDisable
{
    public class BranchOperationDisableRepository : GenericRepository<Model.LMS.BranchOperationDisable, int>, IBranchOperationDisableRepository
    {
    }
}
