/*
 * Reads the prerequisite activities of a section detail for one user by calling the
 * Sp_GetSectionDetailPrerequisite stored procedure with the section detail, presented lesson and
 * user ids, mapping each returned row onto ActivityDto.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.LearningPath.SectionDetail.Dto;
using Data.Repository;
using Dapper;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetail
{
    public class SectionDetailRepository : GenericRepository<Model.LearningPath.SectionDetail, int>, ISectionDetailRepository
    {
        public IEnumerable<ActivityDto> GetSectionDetailPrerequisite(int sectionDetailId, int presentedLessonId , int userId)
        {
            // Dapper passes these by name, so they must match the procedure's declared parameter
            // names.
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add("@SectionDetailId", sectionDetailId);
            parameters.Add("@PresentedLessonId", presentedLessonId);
            parameters.Add("@UserId", userId);
            // ToList copies the rows into a list, so callers receive a finished collection rather
            // than a live query.
            return GetConnection.Query<ActivityDto>("[dbo].[Sp_GetSectionDetailPrerequisite]", parameters, commandType: CommandType.StoredProcedure).ToList();
        }
    }
}
