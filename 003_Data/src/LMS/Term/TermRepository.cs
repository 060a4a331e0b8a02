/*
 * Reads term data for a student's workbook: which terms the user can see and, for each term, the
 * presented lessons the user is enrolled in, with any score recorded. Each query joins the user's
 * role rows on a presented lesson and keeps only terms flagged as viewable by students.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Data.LMS.Term.Dto;
using Data.Repository;
using Dapper;
using Framework.Setting;

namespace Data.LMS.Term;

#region Implementations
public class TermRepository : GenericRepository<Model.LMS.Term, int>, ITermRepository
{
    /// <summary>
    /// Returns one row for each of the user's role rows on a presented lesson in the term. The
    /// score table is left-joined, so lessons without a score for the user still appear, with Score
    /// and FinalScore null.
    /// </summary>
    public List<UserTermWorkBookDto> GetUserTermWorkBook(int termId, int userId)
    {
        var s=$@"SELECT p.PresentedLessonTitle, p.PassScore,l.UnitCount,p.PresentedLessonId,ps.Score, ps.FinalScore,p.ScoreOutOfTwenty
         FROM LMS.PresentedLesson p  INNER JOIN
             
        LMS.Term t ON p.TermId =t.TermId INNER JOIN
        Membership.UserRole ur ON p.PresentedLessonId =ur.EntityId INNER JOIN
        LMS.Lesson l ON p.LessonId = l.LessonId
         Left JOIN
        LMS.PresentedLessonScore ps ON p.PresentedLessonId = ps.PresentedLessonId and ps.UserId= {userId}
        WHERE p.TermId = {termId} and ur.EntityType=2 and ur.UserId= {userId} and t.IsAbledToViewForStudent=1";

        return GetConnection.Query<UserTermWorkBookDto>(s).ToList();
    }

    /// <summary>
    /// Gives the same rows as GetUserTermWorkBook plus hours, begin and end dates and the lesson
    /// type title. The columns are aliased to match the DTO's StartDate and LessonType, and a
    /// lesson with no type gives a null LessonType.
    /// </summary>
    public List<UserTermWorkBookDto> GetPresentedLessonsOfTermWorkBook(int termId, int userId)
    {
        var s=$@"SELECT p.PresentedLessonTitle, p.PassScore,l.UnitCount,p.PresentedLessonId,ps.Score, ps.FinalScore,p.ScoreOutOfTwenty,p.Hour,lt.LessonTypeTitle LessonType,
p.BeginDate StartDate,p.EndDate
         FROM LMS.PresentedLesson p  INNER JOIN
             
        LMS.Term t ON p.TermId =t.TermId INNER JOIN
        Membership.UserRole ur ON p.PresentedLessonId =ur.EntityId INNER JOIN
        LMS.Lesson l ON p.LessonId = l.LessonId
		Left join LMS.LessonType lt on l.LessonTypeId=lt.LessonTypeId
         Left JOIN
        LMS.PresentedLessonScore ps ON p.PresentedLessonId = ps.PresentedLessonId and ps.UserId= {userId}
        WHERE p.TermId = {termId} and ur.EntityType=2 and ur.UserId= {userId} and t.IsAbledToViewForStudent=1";

        return GetConnection.Query<UserTermWorkBookDto>(s).ToList();
    }

    /// <summary>
    /// The terms of the branch (or global ones) that hold a lesson the user is enrolled in, for terms that
    /// students are allowed to view: the terms whose workbook the user has.
    /// </summary>
    public List<Model.LMS.Term> GetUserTermList(int userId, int branchId)
    {
        // Sorting happens in memory after the query: the latest StartDate comes first, and ties go
        // to the higher TermId.
        return GetList(@"where IsAbledToViewForStudent=1 and (BranchId=@BranchId or IsGlobal=1) and TermId in
            (select p.TermId from LMS.PresentedLesson p inner join Membership.UserRole ur on p.PresentedLessonId=ur.EntityId
             where ur.EntityType=2 and ur.UserId=@UserId)", new { UserId = userId, BranchId = branchId })
            .OrderByDescending(a => a.StartDate).ThenByDescending(a => a.TermId).ToList();
    }
}
#endregion
