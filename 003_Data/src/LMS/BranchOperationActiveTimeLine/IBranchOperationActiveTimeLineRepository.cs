/*
 * Int-keyed generic repository contract for BranchOperationActiveTimeLine, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.LMS.BranchOperationActiveTimeLine;

public interface IBranchOperationActiveTimeLineRepository : IGenericRepository<Model.LMS.BranchOperationActiveTimeLine, int>
{
}
