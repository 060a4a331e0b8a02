/*
 * Reads the H5P item attached to a section detail, together with the lesson id of its section.
 */
using System.Data.SqlClient;
using Dapper;
using Data.H5P.H5P.Dto;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Framework.Enums;

namespace Data.H5P.H5P
{
    public class H5PRepository : GenericRepository<Model.H5P.H5P, int>, IH5PRepository
    {
        /// <summary>
        /// IsCompleted is 1 when the user has at least one H5PActivityStatus row with status Done;
        /// IsFree comes from SectionDetail.IsSample. Returns null when no H5P is attached to the
        /// section detail.
        /// </summary>
        public H5PDto GetH5P(int sectionDetailId, int userId)
        {
            var sql = $@"SELECT H.H5PId Id, H.Title, H.IsPublic,H.Link,S.PresentedLessonId,H.StartDate,H.EndDate,SD.IsActive,SD.IsSample IsFree,
       CASE WHEN (SELECT count(*)  FROM [H5P].[H5PActivityStatus] HAS WHERE UserId=@UserId and HAS.H5PId=H.H5PId and HAS.Status={(int)(EActivityStatus.Done)}) >0 THEN  1 ELSE 0 END AS IsCompleted
             FROM [H5P].[H5P] H
             inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=H.SectionDetailId
             inner join  [LearningPath].[Section] S on S.SectionId=SD.SectionId
             where H.SectionDetailId=@SectionDetailId ";
            return GetConnection.QueryFirstOrDefault<H5PDto>(sql, new { SectionDetailId = sectionDetailId, UserId = userId });
        }
    }
}
