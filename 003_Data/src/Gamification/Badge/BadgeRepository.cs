/*
 * Finds the highest badge a user's points reach. It sums lesson points and gamification points,
 * then returns the badge with the largest RequiredPoint not above that total.
 */
using Dapper;
using Data.Repository;
using Model.Gamification;
using System.Data.SqlClient;
using System.Linq;

namespace Data.Gamification.Badge
{
    public class BadgeRepository : GenericRepository<Model.Gamification.Badge, int>, IBadgeRepository
    {
        /// <summary>
        /// COALESCE turns a user with no rows into 0. For example, 40 lesson points plus 15
        /// gamification points give 55, which picks a badge requiring 50 over one requiring 60.
        /// Returns null when no badge qualifies.
        /// </summary>
        public Model.Gamification.Badge GetBestBadge(int userId)
        {
            using (SqlConnection sqlConnection = GetConnection)
            {
                float lessonPoint = sqlConnection.Query<float>("SELECT COALESCE(SUM(Point),0) AS Point FROM LMS.PresentedLessonPoint AS pp WHERE UserId =@UserId", new { UserId = userId }).FirstOrDefault();
                float gamificationPoint = sqlConnection.Query<float>("SELECT COALESCE(SUM(TakenPoint),0) AS Point FROM  Gamification.Point AS gp WHERE UserId =@UserId", new { UserId = userId }).FirstOrDefault();
                float Point = lessonPoint + gamificationPoint;
                return sqlConnection.Query<Model.Gamification.Badge>("SELECT * FROM  Gamification.Badge WHERE RequiredPoint <= @Point order by RequiredPoint desc", new { Point = Point }).FirstOrDefault();
            }
        }
    }
}
