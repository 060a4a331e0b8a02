/*
 * Reads a user's projects in one branch the way the practice queries do, joining section detail,
 * presented lesson and the user's role. It adds the user's score, the user's answer count and the
 * lesson's ScoreOutOfTwenty flag. The current and past lists group rows to count answers and pass
 * their SQL through CollectionHelper.Filter after setting a default sort and an Id tie-break.
 * GetProjectWidget instead uses correlated subqueries and a fixed top-five order.
 */
using Dapper;
using Data.Repository;
using Data.Project.Project.Dtos;
using Framework.Enums;
using Framework.Enums.Membership;
using Framework.Helper;
using Model.Base;
using Model.LearningPath;
using Model.LMS;
using Model.Membership;
using Model.Project;


namespace Data.Project.Project;

public class ProjectRepository : GenericRepository<Model.Project.Project, int>, IProjectRepository
{
    /// <summary>
    /// Current projects are those with no EndDate or one not yet passed; a null helper is replaced
    /// and an empty Filter result returns null.
    /// </summary>
    public List<ProjectListDto> GetCurrentProjectList(int branchId, int userId, CollectionHelper collectionHelper)
    {
        collectionHelper ??= new CollectionHelper();
        // Without a caller sort column the list orders by ascending coalesced EndDate, nearest
        // deadline first and undated projects last.
        if (collectionHelper.Sort is null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
        {
            collectionHelper.Sort = new Sort()
            {
                ColumnName = "coalesce(EndDate , '9999-12-31')",
                SortType = ESortType.Ascending
            };
        }

        // Overwrites any caller SecondarySort, so projects sharing an end date order by Id; the
        // change persists on the caller's helper.
        collectionHelper.SecondarySort =
            new List<Sort>() { new Sort() { ColumnName = "Id", SortType = ESortType.Ascending } };

        // The user conditions for score and answers sit in the ON clauses rather than the WHERE
        // clause; moved to WHERE they would drop every project the user has not scored or
        // answered.
        using (var con = GetConnection)
        {
            // The left joins keep projects with no score or no answer; count(distinct
            // pa.ProjectAnswerId) then gives 0 and Score is null, and counts each answer once however
            // many sections or roles join it. Every selected non-aggregate column must stay in the
            // group by.
            var sql =
                $@"
                select  pl.{nameof(PresentedLesson.PresentedLessonId)} , pl.{nameof(PresentedLesson.PresentedLessonTitle)},pl.{nameof(PresentedLesson.ScoreOutOfTwenty)} , p.{nameof(Model.Project.Project.Title)} , p.{nameof(Model.Project.Project.ProjectId)} as Id, p.{nameof(Model.Project.Project.StartDate)} , p.{nameof(Model.Project.Project.EndDate)}, ps.Score,count(distinct pa.ProjectAnswerId) AnswerCount
                from Project.Project p
                join {nameof(LearningPath)}.SectionDetailProject sdp on sdp.ProjectId = p.ProjectId
                join LMS.PresentedLesson pl on pl.PresentedLessonId = p.PresentedLessonId
                join Membership.UserRole ur on ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson} and ur.{nameof(UserRole.EntityId)} = pl.PresentedLessonId
                left join Project.ProjectScore ps on p.ProjectId=ps.ProjectId    and ps.UserId = @UserId
			    left join Project.ProjectAnswer pa on p.ProjectId=pa.ProjectId  and pa.UserId=@UserId
                where pl.{nameof(PresentedLesson.IsActive)}=1
                 and ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson}
                 and ur.{nameof(UserRole.UserId)} =  @UserId and pl.{nameof(PresentedLesson.BranchId)} = @BranchId
                 and coalesce(p.{nameof(Model.Project.Project.EndDate)} , '9999-12-31') >= getdate() 
            	  group by pl.{nameof(PresentedLesson.PresentedLessonId)} , pl.{nameof(PresentedLesson.PresentedLessonTitle)} , p.{nameof(Model.Project.Project.Title)} , p.{nameof(Model.Project.Project.ProjectId)} , p.{nameof(Model.Project.Project.StartDate)} , p.{nameof(Model.Project.Project.EndDate)}, ps.Score,pl.{nameof(PresentedLesson.ScoreOutOfTwenty)}";

            // Filter takes the grouped query and the DTO type, and its result replaces sql
            // entirely.
            sql = collectionHelper.Filter<ProjectListDto>(sql);
            // Null rather than an empty list when Filter returns an empty string.
            return sql == string.Empty
                ? null
                : con.Query<ProjectListDto>(sql, new { UserId = userId, BranchId = branchId }).ToList();
        }
    }

    /// <summary>
    /// Past projects need a non-null EndDate before now; the default sort is descending so the most
    /// recently closed project comes first.
    /// </summary>
    public List<ProjectListDto> GetPastProjectList(int branchId, int userId, CollectionHelper collectionHelper)
    {
        collectionHelper ??= new CollectionHelper();
        if (collectionHelper.Sort is null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
        {
            collectionHelper.Sort = new Sort()
            {
                ColumnName = "coalesce(EndDate , '9999-12-31')",
                SortType = ESortType.Descending
            };
        }

        collectionHelper.SecondarySort =
            new List<Sort>() { new Sort() { ColumnName = "Id", SortType = ESortType.Ascending } };

        using (var con = GetConnection)
        {
            // Same joins, counting and grouping as the current list; only the EndDate test
            // differs. A project ending exactly at getdate() is current, not past, so the two
            // lists never share a project. Adding a selected column here means adding it to the
            // group by too.
            var sql =
                $@"
                      select  pl.{nameof(PresentedLesson.PresentedLessonId)} , pl.{nameof(PresentedLesson.PresentedLessonTitle)},pl.{nameof(PresentedLesson.ScoreOutOfTwenty)}  , p.{nameof(Model.Project.Project.Title)} , p.{nameof(Model.Project.Project.ProjectId)}  Id, p.{nameof(Model.Project.Project.StartDate)} , p.{nameof(Model.Project.Project.EndDate)}, ps.Score,count(distinct pa.ProjectAnswerId) AnswerCount
                    from Project.Project p
                      join {nameof(LearningPath)}.SectionDetailProject sdp on sdp.ProjectId = p.ProjectId
                      join LMS.PresentedLesson pl on pl.PresentedLessonId = p.PresentedLessonId
                      join Membership.UserRole ur on ur.{nameof(UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson} and ur.{nameof(UserRole.EntityId)} = pl.PresentedLessonId
					  left join Project.ProjectScore ps on p.ProjectId=ps.ProjectId  and ps.UserId = @UserId
					  left join Project.ProjectAnswer pa on p.ProjectId=pa.ProjectId and pa.UserId=@UserId
                    where pl.{nameof(PresentedLesson.IsActive)}=1
                      and ur.{nameof(UserRole.EntityType)} ={(int)ERoleEntityType.PresentedLesson}
                      and ur.{nameof(UserRole.UserId)} =  @UserId and pl.{nameof(PresentedLesson.BranchId)} = @BranchId
					 and p.{nameof(Model.Project.Project.EndDate)} is not null
                      and p.{nameof(Model.Project.Project.EndDate)} < getdate() 
					  group by pl.{nameof(PresentedLesson.PresentedLessonId)} , pl.{nameof(PresentedLesson.PresentedLessonTitle)} , p.{nameof(Model.Project.Project.Title)} , p.{nameof(Model.Project.Project.ProjectId)} , p.{nameof(Model.Project.Project.StartDate)} , p.{nameof(Model.Project.Project.EndDate)}, ps.Score,pl.{nameof(PresentedLesson.ScoreOutOfTwenty)}";

            // Same Filter step as the current list, applied to the grouped past query.
            sql = collectionHelper.Filter<ProjectListDto>(sql);

            return sql == string.Empty
                ? null
                : con.Query<ProjectListDto>(sql, new { UserId = userId, BranchId = branchId }).ToList();
        }
    }

    /// <summary>
    /// Widget variant with no CollectionHelper: at most five not-yet-ended projects, nearest
    /// deadline first, then earliest created, with null end or creation dates sorting as
    /// 9999-12-31. Of two projects with equal EndDate, the one created earlier comes first.
    /// </summary>
    public List<GetProjectWidgetDto> GetProjectWidget(int branchId, int userId)
    {
        // Answer count and score come from correlated subqueries on ur.UserId, which the where
        // clause pins to @UserId, so no group by is needed; count(*) gives 0 when the user has no
        // answers and the score subquery gives null when no score row exists.
        var sql =
            $@"
select top 5
    p.ProjectId ,
    p.Title ,
    pl.PresentedLessonId ,
    pl.PresentedLessonTitle ,
    p.EndDate ,
    pl.ScoreOutOfTwenty,
	(select count(*) from Project.ProjectAnswer pa where pa.ProjectId = p.ProjectId and pa.UserId = ur.UserId) AnswerCount ,
	(select top 1 ps.Score from Project.ProjectScore ps where ps.ProjectId = p.ProjectId and ps.UserId = ur.UserId) Score
from Project.Project p
	join {nameof(LMS)}.{nameof(PresentedLesson)} pl on pl.{nameof(PresentedLesson.PresentedLessonId)} = p.{nameof(Model.Project.Project.PresentedLessonId)}
	join {nameof(Membership)}.{nameof(UserRole)} ur on ur.{nameof(Model.Membership.UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson} and ur.{nameof(Model.Membership.UserRole.EntityId)} = pl.{nameof(PresentedLesson.PresentedLessonId)}
	join {nameof(LearningPath)}.{nameof(SectionDetailProject)} sdp on sdp.{nameof(SectionDetailProject.ProjectId)} = p.{nameof(Model.Project.Project.ProjectId)}
where
	pl.{nameof(PresentedLesson.IsActive)} = 1
	and ur.{nameof(Model.Membership.UserRole.EntityType)} = {(int)ERoleEntityType.PresentedLesson}
	and ur.{nameof(Model.Membership.UserRole.UserId)} = @UserId
	and pl.{nameof(PresentedLesson.BranchId)} = @BranchId
	and coalesce(p.{nameof(Model.Project.Project.EndDate)} , '9999-12-31') >= getdate()
order by coalesce(p.{nameof(Model.Project.Project.EndDate)} , '9999-12-31') , coalesce(p.{nameof(Model.Project.Project.CreateDateTime)} , '9999-12-31')";
        // User and branch go in as Dapper parameters, and rows are materialized with ToList.
        return GetConnection.Query<GetProjectWidgetDto>(sql, new { UserId = userId, BranchId = branchId }).ToList();
    }
}
