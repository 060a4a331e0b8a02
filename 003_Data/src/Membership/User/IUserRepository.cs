/*
 * User repository contract adding branch-scoped user counts and lookups by id, user name, email,
 * identity code, national code and code, plus a combined user and user-branch insert, user
 * information and a teacher list.
 */
using Data.Membership.User.Dtos;
using Data.Repository;
using Model.Membership;

namespace Data.Membership.User;

public interface IUserRepository : IGenericRepository<Model.Membership.User , int >
{
    int GetUserCount(int branchId);
    int GetActiveUserCount(int branchId);
    Model.Membership.User GetUser(int branchId, string userName);
    Model.Membership.User GetUser(int branchId, int userId);
    Model.Membership.User GetUserByEmail(int branchId, string email);
    Model.Membership.User GetUserByIdentityCode(int branchId, string identityCode);
    /// <summary>
    /// This is the only lookup here that takes no branch id.
    /// </summary>
    Model.Membership.User GetUserByIdentityCode(string identityCode );
    
    Model.Membership.User GetUserByNationalCode(int branchId, string nationalCode); 
    Model.Membership.User GetUserByUsername(int branchId, string userName);
    Model.Membership.User GetUserByCode(int branchId ,string code);
    int? AddUserAndUserBranch(int branchId, Model.Membership.User user);
    UserInformationDto GetUserInformation(int branchId, int userId);
    List<GetTeacherListDto> GetTeacherList(int branchId);

}
