/*
 * Reads and adds users with Dapper, each method opening its own connection from GetConnection and
 * disposing it on return. Most single-user lookups go through FindUser, which joins UserBranch on
 * the given branch, appends a where condition and returns the first matching user or null.
 * GetUserByIdentityCode(string) is the one lookup that skips the branch, using the inherited Get
 * instead. Adding a user takes two separate calls: the user row first, then its branch link.
 */
using Dapper;
using Data.Membership.User.Dtos;
using Data.Repository;

namespace Data.Membership.User;

/// <summary>
/// Users and their lookups; every lookup that takes a branch id finds only users linked to that
/// branch through UserBranch.
/// </summary>
public class UserRepository : GenericRepository<Model.Membership.User, int>, IUserRepository
{
    /// <summary>
    /// This counts UserBranch rows, not distinct users, and inactive users are included.
    /// </summary>
    public int GetUserCount(int branchId)
    {
        using var connection = GetConnection;
        return connection.ExecuteScalar<int>("select count(*) from Membership.UserBranch where BranchId=@BranchId", new { BranchId = branchId });
    }

    /// <summary>
    /// Same count, limited to users whose IsActive is 1; for example, 10 links with 3 inactive
    /// users gives 7.
    /// </summary>
    public int GetActiveUserCount(int branchId)
    {
        using var connection = GetConnection;
        return connection.ExecuteScalar<int>(@"select count(*) from Membership.UserBranch ub
              inner join Membership.[User] u on u.UserId=ub.UserId
              where ub.BranchId=@BranchId and u.IsActive=1", new { BranchId = branchId });
    }

    public Model.Membership.User GetUser(int branchId, string userName) => FindUser(branchId, "u.Username=@Value", userName);

    public Model.Membership.User GetUser(int branchId, int userId) => FindUser(branchId, "u.UserId=@Value", userId);

    public Model.Membership.User GetUserByEmail(int branchId, string email) => FindUser(branchId, "u.Email=@Value", email);

    public Model.Membership.User GetUserByIdentityCode(int branchId, string identityCode) => FindUser(branchId, "u.IdentityCode=@Value", identityCode);

    /// <summary>
    /// There is no branch filter here, so a user with this identity code matches whichever branch
    /// they belong to.
    /// </summary>
    public Model.Membership.User GetUserByIdentityCode(string identityCode) => Get("where IdentityCode=@IdentityCode", new { IdentityCode = identityCode });

    /// <summary>
    /// The match goes through UserDetail, so a user without a UserDetail row is never found this
    /// way.
    /// </summary>
    public Model.Membership.User GetUserByNationalCode(int branchId, string nationalCode) =>
        FindUser(branchId, "u.UserId in (select UserId from Membership.UserDetail where NationalCode=@Value)", nationalCode);

    public Model.Membership.User GetUserByUsername(int branchId, string userName) => GetUser(branchId, userName);

    public Model.Membership.User GetUserByCode(int branchId, string code) =>
        FindUser(branchId, "u.UserId in (select UserId from Membership.UserDetail where Code=@Value)", code);

    /// <summary>
    /// Adds the user, then its UserBranch row; no link is made when the insert returns no id.
    /// </summary>
    public int? AddUserAndUserBranch(int branchId, Model.Membership.User user)
    {
        // The branch link is written only after Add returns an id, in a separate call, so the two
        // writes are not one unit in this method.
        var userId = Add(user);
        if (userId != null)
            new UserBranch.UserBranchRepository().AddUserBranch(userId.Value, branchId);
        return userId;
    }

    public UserInformationDto GetUserInformation(int branchId, int userId)
    {
        using var connection = GetConnection;
        // The inner join yields null for a user outside the branch; the left join keeps users who
        // have no detail row.
        return connection.QueryFirstOrDefault<UserInformationDto>(@"select u.UserId, u.Username, u.FirstName, u.LastName, u.DisplayName, u.Email,
              u.IdentityCode, u.PassportNumber, u.Biography, ud.IdentificationNumber, ud.BirthDate, ud.Mobile, ud.FatherName,
              ud.NationalCode, ud.Gender, ud.Code
              from Membership.[User] u
              inner join Membership.UserBranch ub on ub.UserId=u.UserId and ub.BranchId=@BranchId
              left join Membership.UserDetail ud on ud.UserId=u.UserId
              where u.UserId=@UserId", new { BranchId = branchId, UserId = userId });
    }

    /// <summary>
    /// Each teacher once, however many lessons they teach, ordered by name.
    /// </summary>
    public List<GetTeacherListDto> GetTeacherList(int branchId)
    {
        using var connection = GetConnection;
        // Using exists rather than a join returns each user once, even with several teacher roles;
        // only roles of this same branch count.
        return connection.Query<GetTeacherListDto>(@"select u.UserId, u.Username, u.FirstName, u.LastName, u.DisplayName
              from Membership.[User] u
              inner join Membership.UserBranch ub on ub.UserId=u.UserId and ub.BranchId=@BranchId
              where exists (select 1 from Membership.UserRole ur
                            inner join Membership.Role r on r.RoleId=ur.RoleId and r.IsTeacher=1 and r.BranchId=@BranchId
                            where ur.UserId=u.UserId)
              order by u.LastName, u.FirstName", new { BranchId = branchId }).ToList();
    }

    private Model.Membership.User FindUser(int branchId, string condition, object value)
    {
        using var connection = GetConnection;
        return connection.QueryFirstOrDefault<Model.Membership.User>($@"select u.* from Membership.[User] u
              inner join Membership.UserBranch ub on ub.UserId=u.UserId and ub.BranchId=@BranchId
              where {condition}", new { BranchId = branchId, Value = value });
    }
}
