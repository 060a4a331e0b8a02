/*
 * Reads the announcements one user should currently see in one branch with a single Dapper SQL
 * query, and returns null instead of an empty sequence when nothing matches.
 */
using Dapper;
using Data.Repository;
using Model.Announcement;

namespace Data.Announcement.Announcement;

public class AnnouncementRepository : GenericRepository<Model.Announcement.Announcement, int>, IAnnouncementRepository
{
    public IEnumerable<Model.Announcement.Announcement> GetUserAnnouncement(int branchId, int userId)
    {
        // A missing StartDate or EndDate is replaced by a date one month before or after now, so
        // that bound always passes. Announcements the user closed are dropped unless
        // IsPermanentDisplay is 1. A set RoleId or DepartmentId must match one of the user's roles
        // or departments in this branch.
        var sql = @"SELECT *FROM [Announcement].[Announcement] A where EntityType=@EntityType  and EntityId=@EntityId and ISNULL(StartDate,DATEADD(mm,-1,getdate()))<getdate() and ISNULL(EndDate,DATEADD(mm,1,getdate()))>getdate() and (A.IsPermanentDisplay=1 or not  EXISTS (select AnnouncementId  FROM  [Announcement].[ClosedAnnouncement] where UserId=@UserId and AnnouncementId=A.AnnouncementId )) and (A.RoleId is null or A.RoleId in (SELECT [RoleId]  FROM [Membership].[UserRole] where [EntityId]=@EntityId And EntityType=@EntityType  and UserId=@UserId))  and (A.DepartmentId is null or A.DepartmentId in (SELECT Department.UserDepartment.DepartmentId FROM Department.Department INNER JOIN Department.UserDepartment ON Department.Department.DepartmentId = Department.UserDepartment.DepartmentId WHERE Department.UserDepartment.UserId = @UserId and Department.Department.BranchId =@EntityId)) ";

        using (var db = GetConnection)
        {
            // The branch entity type is fixed here, and the branch id is used both as the role entity
            // id and as the department branch id.
            var result = db.Query<Model.Announcement.Announcement>(
                sql,
                new
                {
                    EntityType = (int)Framework.Enums.EEntityType.Branch,
                    EntityId = branchId,
                    UserId = userId
                });

            // Callers get null, not an empty sequence, when no announcement applies.
            if (result is not null && result.Any())
            {
                return result;
            }
        }

        return null;
    }
}
