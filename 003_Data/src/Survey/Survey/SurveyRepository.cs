/*
 * Reads surveys attached to active PresentedLessons in a branch for a user who holds a
 * lesson-level UserRole, and loads the detail of a single survey. A survey counts as current while
 * its EndDate is null or not yet reached, and as past once its EndDate is before getdate(), so
 * each matching survey appears in exactly one of the two lists. Branch and user ids are written
 * into the SQL as integer literals. The list methods set default sorts on the caller's
 * CollectionHelper before Helper.Filter builds the final SQL.
 */
using Dapper;
using Data.Survey.Survey.Dto;
using Framework.Helper;
using System.Collections.Generic;
using System.Linq;

namespace Data.Survey.Survey
{
    public class SurveyRepository : Repository.GenericRepository<Model.Survey.Survey, int>, ISurveyRepository
    {
        /// <summary>
        /// Returns up to five current surveys, soonest ending first, as a list that is empty rather
        /// than null when none match.
        /// </summary>
        public List<SurveyWidgetDto> GetSurveyWidget(int branchId, int userId)
        {
            var sql = "select top 5 pl.PresentedLessonId , pl.PresentedLessonTitle ,s.Title , s.SurveyId as Id, s.StartDate , s.EndDate ";
            sql += "from Survey.Survey s ";
            sql += "join  LearningPath.SectionDetailSurvey sds on sds.SurveyId = s.SurveyId ";
            sql += "join LMS.PresentedLesson pl on pl.PresentedLessonId = s.EntityId ";
            // Both the join and the where clause constrain ur.EntityType, one with the literal 2
            // and one with EUserRoleType.PresentedLesson, so a role row must satisfy both.
            sql += "join Membership.UserRole ur on ur.EntityType = 2 and ur.EntityId = pl.PresentedLessonId ";
            sql += $"where  pl.IsActive=1 And s.EntityType = {(int)Model.Enum.ESurveyType.PresentedLesson} and  ur.EntityType = {(int)Model.Enum.EUserRoleType.PresentedLesson} and ur.UserId =  {userId} and pl.BranchId = {branchId} ";
            // StartDate is not checked, so surveys that have not started yet are included.
            sql += "and(s.EndDate is null or s.EndDate >= getdate() ) ";
            // Null end dates sort after all dated surveys, and creation time breaks ties.
            sql += "order by COALESCE(s.EndDate,'9999-12-31') ,s.CreateDateTime";

            // IsMatrix is not selected here, so it stays false.
            var list = (GetConnection.Query<SurveyWidgetDto>(sql)).ToList();
            return list;
        }

        /// <summary>
        /// داشبورد دانشجو - لیست ارزیابی های فعال
        /// </summary>
        public List<SurveyWidgetDto> GetCurrentSurveyList(int branchId, int userId, CollectionHelper collectionHelper)
        {
            // A null helper is replaced; otherwise the caller's helper is modified in place.
            collectionHelper ??= new CollectionHelper();
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort?.ColumnName))
            {
                // The default order is latest StartDate first, and a null StartDate counts as the
                // far future, so those surveys come first.
                collectionHelper.Sort = new Framework.Helper.Sort()
                {
                    ColumnName = "coalesce(StartDate , '9999-12-31')",
                    SortType = Framework.Enums.ESortType.Descending
                };
            }
            // This always replaces the secondary sort with descending SurveyId, aliased as Id.
            collectionHelper.SecondarySort = new List<Framework.Helper.Sort>()
            {
                new Framework.Helper.Sort()
                {
                    ColumnName = "Id",
                    SortType = Framework.Enums.ESortType.Descending
                }
            };
            using var connection = GetConnection;
            var query = "select  pl.PresentedLessonId,pl.PresentedLessonTitle,s.Title,s.StartDate,s.EndDate,s.SurveyId Id,IsMatrix ";
            query += "from Survey.Survey s ";
            query += "join  LearningPath.SectionDetailSurvey sds on sds.SurveyId = s.SurveyId ";
            query += "join LMS.PresentedLesson pl on pl.PresentedLessonId = s.EntityId ";
            query += "join Membership.UserRole ur on ur.EntityType = 2 and ur.EntityId = pl.PresentedLessonId ";
            query += $"where  pl.IsActive=1 And s.EntityType = {(int)Model.Enum.ESurveyType.PresentedLesson} and  ur.EntityType = {(int)Model.Enum.EUserRoleType.PresentedLesson} and ur.UserId =  {userId} and pl.BranchId = {branchId} ";
            query += "and(s.EndDate is null or s.EndDate >= getdate() ) ";
            query = Framework.Helper.Helper.Filter<SurveyWidgetDto>(collectionHelper, query);
            // If Filter returns an empty string, the method returns null without querying.
            return query != string.Empty ? connection.Query<SurveyWidgetDto>(query).ToList() : default;
        }

        /// <summary>
        /// داشبورد دانشجو - لیست ارزیابی های قبلی
        /// </summary>
        public List<SurveyWidgetDto> GetPastSurveyList(int branchId, int userId, CollectionHelper collectionHelper)
        {
            collectionHelper ??= new CollectionHelper();
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort?.ColumnName))
            {
                // Past surveys default to the most recently ended first.
                collectionHelper.Sort = new Framework.Helper.Sort()
                {
                    ColumnName = "coalesce(EndDate , '9999-12-31')",
                    SortType = Framework.Enums.ESortType.Descending
                };
            }
            collectionHelper.SecondarySort = new List<Framework.Helper.Sort>()
            {
                new Framework.Helper.Sort()
                {
                    ColumnName = "Id",
                    SortType = Framework.Enums.ESortType.Descending
                }
            };
            using var connection = GetConnection;
            var query = "select  pl.PresentedLessonId,pl.PresentedLessonTitle,s.Title,s.StartDate,s.EndDate,s.SurveyId Id,IsMatrix ";
            query += "from Survey.Survey s ";
            query += "join  LearningPath.SectionDetailSurvey sds on sds.SurveyId = s.SurveyId ";
            query += "join LMS.PresentedLesson pl on pl.PresentedLessonId = s.EntityId ";
            query += "join Membership.UserRole ur on ur.EntityType = 2 and ur.EntityId = pl.PresentedLessonId ";
            query += $"where  pl.IsActive=1 And s.EntityType = {(int)Model.Enum.ESurveyType.PresentedLesson} and  ur.EntityType = {(int)Model.Enum.EUserRoleType.PresentedLesson} and ur.UserId =  {userId} and pl.BranchId = {branchId} ";
            // A missing EndDate becomes 9999-12-31, which is never before getdate(). So an EndDate
            // of yesterday qualifies as past, while an EndDate of tomorrow or null does not.
            query += " and  coalesce(s.EndDate , '9999-12-31') < getdate()   ";
            query = Framework.Helper.Helper.Filter<SurveyWidgetDto>(collectionHelper, query);
            return query != string.Empty ? connection.Query<SurveyWidgetDto>(query).ToList() : default;
        }

        /// <summary>
        /// Returns null when no joined row exists. A survey linked to several SectionDetails yields
        /// whichever row comes first, because there is no ORDER BY.
        /// </summary>
        public CustomSurveyDto GetCustomSurvey(int SurveyId)
        {
            using var connection = GetConnection;
            // SectionDetail.IsActive is returned for the caller to check and is not used as a
            // filter.
            var query = @"
                   select                 
                   S.SurveyId,
                   S.Title,
				   S.Description,
				   S.Score,
				   S.IsResultViewableToUsers,
				   S.ResultViewType,
				   S.ResultViewDate,	
				   S.EditableAfterAnswering,
				   S.AddComments,		
				   S.IsMatrix,
				   S.EntityId ,
			       S.StartDate,
			       S.EndDate,
				   SD.SectionDetailId,
				   SD.IsActive
				   from [Survey].[Survey] S
				   inner join [LearningPath].[SectionDetailSurvey] SDS on SDS.SurveyId=S.SurveyId
				   inner join [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDS.SectionDetailId
		            where S.SurveyId=@SurveyId";
            // The anonymous property takes its name from the parameter, SurveyId, and that name
            // binds @SurveyId.
            return connection.QueryFirstOrDefault<CustomSurveyDto>(query
            , new { SurveyId });
        }
    }
}
