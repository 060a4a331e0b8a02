/*
 * Answers prerequisite questions for a take-course: which lessons it requires, and whether a given
 * user still lacks a pass in any of them.
 */
using Data.LMS.TakeCoursePrerequisite.Dto;
using Data.Repository;
using Model.LMS;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace Data.LMS.TakeCoursePrerequisite
{
    public class TakeCoursePrerequisiteRepository : GenericRepository<Model.LMS.TakeCoursePrerequisite, int>,ITakeCoursePrerequisiteRepository
    {
        public IEnumerable<GetPrerequisiteByTakeCourseIdDto> GetPrerequisiteByTakeCourseId(int takeCourseId)
        {
            // A prerequisite row whose lesson no longer exists is dropped by the inner join.
            string sql = @"SELECT PL.PresentedLessonTitle ,PL.PresentedLessonId
         FROM [LMS].[TakeCoursePrerequisite] TCP
         inner join [Lms].[PresentedLesson] PL on Pl.PresentedLessonId=TCP.PresentedLessonId
           where TCP.TakeCourseId=@TakeCourseId";

            return GetConnection.Query<GetPrerequisiteByTakeCourseIdDto>(sql, new { TakeCourseId = takeCourseId });
        }
        public bool HasPrerequisite(int takeCourseId, int userId)
        {
            // A lesson counts as passed when the user's score row has FinalScore at or above
            // PassScore, or, when FinalScore is null, has Score at or above it. Example: with two
            // prerequisites, one passed with FinalScore 14 against PassScore 10 and one with no
            // score row, the count is 1.
            string q = @"SELECT count(*)
         FROM [LMS].[TakeCoursePrerequisite] TCP
         inner join [Lms].[PresentedLesson] PL on Pl.PresentedLessonId=TCP.PresentedLessonId
           where TCP.TakeCourseId=@TakeCourseId and pl.PresentedLessonId not in (SELECT PL.PresentedLessonId
         FROM [Lms].[PresentedLesson] PL 
		 join LMS.PresentedLessonScore pls on pl.PresentedLessonId=pls.PresentedLessonId and pls.UserId=@UserId
		 where (pls.FinalScore is not null and pls.FinalScore>=pl.PassScore)or(pls.FinalScore is  null and   pls.Score>=pl.PassScore ))";
            // COUNT(*) always returns one row, so the result is true whenever at least one
            // prerequisite is still unpassed.
            return GetConnection.Query<int>(q, new { TakeCourseId = takeCourseId, UserId = userId }).FirstOrDefault() != 0;
        }
    }
}
