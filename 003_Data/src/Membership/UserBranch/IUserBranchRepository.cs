using Data.Repository;

namespace Data.Membership.UserBranch;

/// <summary>
/// Contract for user branches, adding an access check and a link between a user and a branch.
/// </summary>
public interface IUserBranchRepository : IGenericRepository<Model.Membership.UserBranch, int >
{
    bool HasAccessUserToBranch(int userId, int branchId);
    void AddUserBranch(int userId, int branchId);
}
