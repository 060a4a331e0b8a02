/*
 * Exposes BranchOperationActiveTimeLine records through the generic repository, adding no queries
 * of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.BranchOperationActiveTimeLine
{
    public class BranchOperationActiveTimeLineRepository : GenericRepository<Model.LMS.BranchOperationActiveTimeLine, int>, IBranchOperationActiveTimeLineRepository
    {
    }
}
