/*
 * Int-keyed generic repository contract for BranchOperationDisable, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.BranchOperationDisable;

public interface IBranchOperationDisableRepository : IGenericRepository<Model.LMS.BranchOperationDisable, int>
{
}
