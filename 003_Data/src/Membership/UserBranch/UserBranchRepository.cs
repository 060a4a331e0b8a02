/*
 * Checks and records which branches a user may access. It uses the generic base for the existence
 * test and a raw SQL insert for adding a new user-branch link.
 */
using Data.Repository;
using Dapper;

namespace Data.Membership.UserBranch;

#region Implementations

public class UserBranchRepository : GenericRepository<Model.Membership.UserBranch, int>, IUserBranchRepository
{
    public bool HasAccessUserToBranch(int userId, int branchId)
    {

        return Exist($"where UserId={userId} and BranchId={branchId}", null);
    }

    public void AddUserBranch(int userId, int branchId)
    {
        GetConnection.Query($"insert into Membership.UserBranch(UserId,BranchId) select {userId},{branchId}");

    }
}
#endregion
