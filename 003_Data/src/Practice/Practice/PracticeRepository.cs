/*
 * Reads a user's practices in one branch by joining each practice to its section detail, its
 * presented lesson and the user's role on that lesson, keeping only active lessons.
 * GetPracticeWidget returns at most five not-yet-ended practices nearest their deadline. The
 * current and past lists split on EndDate against the server clock, setting a default sort and an
 * Id tie-break on the caller's CollectionHelper before its Filter extends the SQL.
 */
using Dapper;
using Data.Repository;
using Data.Practice.Practice.Dtos;
using Framework.Enums;
using Framework.Enums.Membership;
using Framework.Helper;
using Model.Base;
using Model.LMS;
using Model.Membership;
using Model.Practice;
using Model.Project;

namespace Data.Practice.Practice;

public class PracticeRepository : GenericRepository<Model.Practice.Practice, int>, IPracticeRepository
{
    public List<PracticeWidgetDto> GetPracticeWidget(int branchId, int userId)
    {
        using (var con = GetConnection)
        {
            var sql = "select top 5 pl.PresentedLessonId , pl.PresentedLessonTitle , p.Title , p.PracticeId as Id, p.StartDate , p.EndDate ";
            sql += "from Practice.Practice p ";
            // Inner join: a practice with no SectionDetailPractice row never appears in any of
            // these results.
            sql += "join LearningPath.SectionDetailPractice sdp on sdp.PracticeId = p.PracticeId ";
            sql += "join LMS.PresentedLesson pl on pl.PresentedLessonId = p.PresentedLessonId ";
            sql += "join Membership.UserRole ur on ur.EntityType = 2 and ur.EntityId = pl.PresentedLessonId ";
            sql += $"where  pl.IsActive=1 And ur.EntityType = {(int)ERoleEntityType.PresentedLesson} and ur.UserId =  @UserId and pl.BranchId = @BranchId ";
            // A null EndDate means no deadline, so such practices stay in the widget.
            sql += "and(p.EndDate is null or p.EndDate >= getdate() ) ";
            // Null end dates sort as 9999-12-31, after every real date; with deadlines tomorrow,
            // none and next week, the order is tomorrow, next week, none, and top 5 is taken after
            // this order.
            sql += "order by COALESCE(p.EndDate,'9999-12-31')";
            return con.Query<PracticeWidgetDto>(sql, new { UserId = userId, BranchId = branchId }).ToList();
        }
    }

    public List<PracticeWidgetDto> GetCurrentPracticeList(int branchId, int userId, CollectionHelper collectionHelper)
    {
        // A null helper is replaced so callers may pass null.
        collectionHelper ??= new CollectionHelper();
        // The default sort applies only when no sort column was given; ascending on the coalesced
        // EndDate puts the nearest deadline first and open-ended practices last.
        if (collectionHelper.Sort is null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
        {
            collectionHelper.Sort = new Sort()
            {
                ColumnName = "coalesce(EndDate , '9999-12-31')",
                SortType = ESortType.Ascending
            };
        }

        // SecondarySort is overwritten on every call, so any value the caller set is discarded,
        // and ties on end date order by practice Id. The caller's helper object keeps these
        // changes.
        collectionHelper.SecondarySort =
            new List<Sort>() { new() { ColumnName = "Id", SortType = ESortType.Ascending } };

        using (var con = GetConnection)
        {
            // Column names come from nameof on the model classes, so renaming a model property
            // changes the SQL; user and branch stay as Dapper parameters.
            var sql =
                $@"
select  pl.{nameof(PresentedLesson.PresentedLessonId)} , pl.{nameof(PresentedLesson.PresentedLessonTitle)} , p.{nameof(Model.Practice.Practice.Title)} , p.{nameof(Model.Practice.Practice.PracticeId)} as Id, p.{nameof(Model.Practice.Practice.StartDate)} , p.{nameof(Model.Practice.Practice.EndDate)}
from Practice.Practice p
    join {nameof(LearningPath)}.SectionDetailPractice sdp on sdp.PracticeId = p.PracticeId
    join LMS.PresentedLesson pl on pl.PresentedLessonId = p.PresentedLessonId
    join Membership.UserRole ur on ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson} and ur.{nameof(UserRole.EntityId)} = pl.PresentedLessonId
where pl.{nameof(PresentedLesson.IsActive)}=1
    and ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson}
    and ur.{nameof(UserRole.UserId)} =  @UserId and pl.{nameof(PresentedLesson.BranchId)} = @BranchId
    and coalesce(p.{nameof(Model.Practice.Practice.EndDate)} , '9999-12-31') >= getdate() ";

            sql = collectionHelper.Filter<PracticeWidgetDto>(sql);

            // An empty string from Filter yields null, not an empty list, so callers must check
            // for null.
            return sql == string.Empty
                ? null
                : con.Query<PracticeWidgetDto>(sql, new { UserId = userId, BranchId = branchId }).ToList();
        }
    }

    public List<PracticeWidgetDto> GetPastPracticeList(int branchId, int userId, CollectionHelper collectionHelper)
    {
        collectionHelper ??= new CollectionHelper();
        // Past lists default to descending end date, so the most recently closed practice comes
        // first.
        if (collectionHelper.Sort is null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
        {
            collectionHelper.Sort = new Sort()
            {
                ColumnName = "coalesce(EndDate , '9999-12-31')",
                SortType = ESortType.Descending
            };
        }

        collectionHelper.SecondarySort =
            new List<Sort>() { new() { ColumnName = "Id", SortType = ESortType.Ascending } };

        using (var con = GetConnection)
        {
            // Past requires a non-null EndDate strictly before getdate(); an EndDate equal to the
            // current instant still counts as current, so no practice falls in both lists.
            var sql =
                $@"
select  pl.{nameof(PresentedLesson.PresentedLessonId)} , pl.{nameof(PresentedLesson.PresentedLessonTitle)} , p.{nameof(Model.Practice.Practice.Title)} , p.{nameof(Model.Practice.Practice.PracticeId)}  Id, p.{nameof(Model.Practice.Practice.StartDate)} , p.{nameof(Model.Practice.Practice.EndDate)}
from Practice.Practice p
    join {nameof(LearningPath)}.SectionDetailPractice sdp on sdp.PracticeId = p.PracticeId
    join LMS.PresentedLesson pl on pl.PresentedLessonId = p.PresentedLessonId
    join Membership.UserRole ur on ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson} and ur.{nameof(UserRole.EntityId)} = pl.PresentedLessonId
where pl.{nameof(PresentedLesson.IsActive)}=1
    and ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson}
    and ur.{nameof(UserRole.UserId)} =  @UserId and pl.{nameof(PresentedLesson.BranchId)} = @BranchId
    and p.{nameof(Model.Practice.Practice.EndDate)} is not null
    and p.{nameof(Model.Practice.Practice.EndDate)} < getdate() ";

            sql = collectionHelper.Filter<PracticeWidgetDto>(sql);

            return sql == string.Empty
                ? null
                : con.Query<PracticeWidgetDto>(sql, new { UserId = userId, BranchId = branchId }).ToList();
        }
    }
}
