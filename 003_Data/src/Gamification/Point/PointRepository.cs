/*
 * Reads user point totals that combine two sources, LMS.PresentedLessonPoint.Point and
 * Gamification.Point.TakenPoint. Both methods build the same UserPoint CTE, which holds one row
 * per user per source with that source's total and latest timestamp, merged by union. They then
 * sum the per-source totals for each user. UsersPoint ranks a branch's students for a top-20 list,
 * and UserPoint returns one user's row.
 */
using Data.Repository;
using Model.Gamification;
using System.Linq;
using System.Data.SqlClient;
using Dapper;
using Data.Gamification.Point.Dtos;
using System.Collections.Generic;

namespace Data.Gamification.Point
{
    public class PointRepository : GenericRepository<Model.Gamification.Point, int>, IPointRepository
    {
        /// <summary>
        /// Returns up to 20 users holding a student role on the branch, highest total first. Ties
        /// go to the user whose latest point row is older. PointSum holds one row per point source
        /// for a user; the final select re-sums them and Distinct folds the copies. For example, 30
        /// lesson points and 12 gamification points give one row with 42.
        /// </summary>
        public List<UserPointItem> UsersPoint(int branchId)
        {
            // For lesson points, the latest time is UpdateDateTime when set, otherwise
            // CreateDateTime.
            var sql = $@"with UserPoint AS(
             SELECT  PP.userid,max (IsNull(PP.UpdateDateTime,PP.CreateDateTime)) CreateDateTime
             	  ,(select SUM(Point)  FROM [LMS].[PresentedLessonPoint] where UserId=PP.UserId ) as TotalPoint
              FROM [LMS].[PresentedLessonPoint] PP
              GROUP BY PP.userid
                union
              SELECT  GP.userid,max (GP.CreateDateTime) CreateDateTime
             	  ,(select SUM(TakenPoint)  FROM [Gamification].[Point] where UserId=GP.UserId ) as TotalPoint
              FROM [Gamification].[Point] GP
              GROUP BY GP.userid
             ),PointSum as ( 
             Select  
         ROW_NUMBER() OVER(ORDER BY TotalPoint DESC) AS Rank, U.UserId,U.FirstName,U.LastName,U.Username,U.DisplayName,UPP.KeyValue ImageProfile, UP.TotalPoint,(select max(x.CreateDateTime)  from UserPoint x where x.UserId=up.UserId) CreateDateTime
              from UserPoint UP
              left join [Membership].[User] U on U.UserID=UP.UserId  
              left join [Membership].[UserProfile] UPP on UPP.UserID=U.UserId and UPP.ProfileKeyId=1
			   where exists (select 1 from [Membership].[UserRole] UR    inner join [Membership].[Role] R on R.RoleId=UR.RoleId and r.IsStudent = 1 where UR.UserID=U.UserId and UR.EntityType={(int)(Framework.Enums.EUserRoleEntity.Branch)} and UR.EntityId=@BranchId    )      
             
              )
			  Select  Distinct top 20 userid,FirstName,LastName,Username,DisplayName, ImageProfile, (select sum(totalpoint) from PointSum p where userid = PointSum.UserId)   TotalPoint,CreateDateTime  from PointSum
			  order by TotalPoint desc  ,CreateDateTime asc



";

            using (SqlConnection sqlConnection = GetConnection)
            {
                // Dapper matches columns to properties ignoring case, so userid fills userId. Rank
                // and RoleName are not selected here and keep their defaults.
                var result = sqlConnection.Query<UserPointItem>(sql, new { BranchId = branchId }).ToList();

                // A branch with no ranked students yields an empty list, not null.
                return result;
            }

        }
        /// <summary>
        /// Returns one user's point row, the sum of his two point sources, with the role name for the
        /// branch, or null when the user has no points.
        /// </summary>
        public UserPointItem UserPoint(int branchId, int userId)
        {
            // Unlike the leaderboard, this query ignores UpdateDateTime.
            var sql = $@"with UserPoint AS(
             SELECT  PP.userid,max (PP.CreateDateTime) CreateDateTime
             	  ,(select SUM(Point)  FROM [LMS].[PresentedLessonPoint] where UserId=PP.UserId ) as TotalPoint
              FROM [LMS].[PresentedLessonPoint] PP
              GROUP BY PP.userid
                union
              SELECT  GP.userid,max (GP.CreateDateTime) CreateDateTime
             	  ,(select SUM(TakenPoint)  FROM [Gamification].[Point] where UserId=GP.UserId ) as TotalPoint
              FROM [Gamification].[Point] GP
              GROUP BY GP.userid
             ) 
             Select
         ROW_NUMBER() OVER(ORDER BY TotalPoint DESC) AS Rank, U.UserId,U.FirstName,U.LastName,U.Username,U.DisplayName,UPP.KeyValue ImageProfile, (select sum(x.TotalPoint) from UserPoint x where x.UserId=UP.UserId) TotalPoint,R.Name RoleName
              from UserPoint UP
              left join [Membership].[User] U on U.UserID=UP.UserId  
              left join [Membership].[UserProfile] UPP on UPP.UserID=U.UserId and UPP.ProfileKeyId=1
              left join [Membership].[UserRole] UR on UR.UserID=U.UserId and UR.EntityType={(int)(Framework.Enums.EUserRoleEntity.Branch)} and UR.EntityId=@BranchId
              left join [Membership].[Role] R on R.RoleId=UR.RoleId
              where  U.userid=@UserId
              order by TotalPoint desc, UP.CreateDateTime desc";

            using (SqlConnection sqlConnection = GetConnection)
            {
                // Every row carries the same summed TotalPoint, so the first row is the source
                // with the latest CreateDateTime. Rank is numbered only among this user's own
                // rows.
                var result = sqlConnection.QueryFirstOrDefault<UserPointItem>(sql, new { BranchId = branchId, UserId = userId });

                return result;
            }

        }
    }
}
