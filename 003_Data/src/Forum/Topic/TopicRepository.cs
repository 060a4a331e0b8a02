/*
 * Reads forum topics for one user in one branch. It only covers forums attached to active
 * presented lessons on which the user holds a role, and only topics that have a SectionDetailTopic
 * row. All three methods share one join and compute, for each topic, a post count and an unread
 * count. GetTopicWidget returns a short list of unfinished topics. GetCurrentTopicList and
 * GetPastTopicList split topics by end date at the current time and pass their SQL, with the
 * CollectionHelper, through Helper.Filter.
 */
using Data.Forum.Topic.Dtos;
using Data.Repository;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Framework.Resource;
using Model.Forum;
using Framework.Enums;
using Framework.Helper;

namespace Data.Forum.Topic
{
    public class TopicRepository : GenericRepository<Model.Forum.Topic, int>, ITopicRepository
    {

        /// <summary>
        /// Returns at most take rows (10 by default). When nothing matches it returns null rather
        /// than an empty sequence, so callers must check for null.
        /// </summary>
        public IEnumerable<TopicWidgetItemDto> GetTopicWidget(int branchId, int userId, int take = 10)
        {
            // UnReadPostCount is the topic's posts minus this user's PostView rows for the topic;
            // for example, 8 posts and 3 views give 5. A topic with no EndDate passes the filter
            // as if it ended a month from now. It sorts as if it ended 500 years from now, so
            // undated topics come after every dated one. The entity type is inlined as an integer
            // constant, while branch, user and take go in as parameters.
            var sql = $@"select top (@Take)
                 PL.PresentedLessonId,
                 PL.PresentedLessonTitle,
                 T.Title,
                T.TopicId,
                 T.StartDate,
                 T.EndDate,
                 (select count(*) from [Forum].[Post] P where P.TopicId=T.TopicId) as PostCount,
                 ((select count(*) from [Forum].[Post] P where P.TopicId=T.TopicId)-(select count(*) from  [Forum].[PostView] pv where pv.TopicId=T.TopicId and pv.UserId=ur.UserId)) as UnReadPostCount
                 from [Forum].[Topic] T
                 inner join  [Forum].[Forum] F on F.ForumId=T.ForumId 
                 inner join LearningPath.SectionDetailTopic sdt on sdt.TopicId = T.TopicId    
                 inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=F.EntityId and Pl.IsActive=1 and pl.BranchId=@BranchId
                 inner join  [Membership].[UserRole] UR on UR.EntityId=PL.PresentedLessonId and UR.EntityType={(int)EUserRoleEntity.PresentedLesson} and UR.UserId=@UserId
                 where F.EntityType={(int)EUserRoleEntity.PresentedLesson}  and 
                 ISNULL(T.EndDate,DATEADD(mm,1,getdate()))>getdate()
                 order by  ISNULL(T.EndDate, DATEADD(yy,500,getdate()))";

            // The connection comes from the base repository and is disposed when the block ends;
            // Dapper opens it for the query.
            using (SqlConnection sqlConnection = GetConnection)
            {
                // Dapper buffers rows by default, so the result stays usable after the connection
                // is disposed.
                var result = sqlConnection.Query<TopicWidgetItemDto>(sql, new { BranchId = branchId, UserId = userId, Take = take });
                if (result != null && result.Any())
                {
                    return result;
                }
                return null;
            }
        }
        /// <summary>
        /// Lists topics whose end date is now or later, counting a missing end date as never
        /// ending. A null collectionHelper is replaced by a new one; a caller's instance is changed
        /// in place.
        /// </summary>
        public List<TopicWidgetItemDto> GetCurrentTopicList(int branchId, int userId, CollectionHelper collectionHelper)
        {
            if (collectionHelper == null)
            {
                collectionHelper = new CollectionHelper();
            }
            // The default order is start date ascending. A missing StartDate maps to 9999-12-31,
            // so topics without one come last.
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            {
                collectionHelper.Sort = new Sort()
                {
                    ColumnName = $"coalesce(StartDate , '9999-12-31')",
                    SortType = ESortType.ASD
                };
            }
            // Always replaces any caller-supplied secondary sort with TopicId ascending, which
            // breaks ties between equal primary values.
            collectionHelper.SecondarySort = new List<Sort>()
            {
                new Sort()
                {
                    ColumnName = $"TopicId",
                    SortType = ESortType.ASD
                }
            };
            using (SqlConnection sqlConnection = GetConnection)
            {
                var sql = $@"select  PL.PresentedLessonId,
                 PL.PresentedLessonTitle,
                 T.Title,
                 T.StartDate,
                 T.EndDate,
                 T.TopicId,
                (select count(*) from [Forum].[Post] P where P.TopicId=T.TopicId) as PostCount,
                 ((select count(*) from [Forum].[Post] P where P.TopicId=T.TopicId)-(select count(*) from  [Forum].[PostView] pv where pv.TopicId=T.TopicId and pv.UserId=ur.UserId)) as UnReadPostCount
                  from [Forum].[Topic] T
                 inner join  [Forum].[Forum] F on F.ForumId=T.ForumId 
                 inner join LearningPath.SectionDetailTopic sdt on sdt.TopicId = T.TopicId
                 inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=F.EntityId and Pl.IsActive=1 and pl.BranchId=@BranchId
                 inner join  [Membership].[UserRole] UR on UR.EntityId=PL.PresentedLessonId and UR.EntityType={(int)EUserRoleEntity.PresentedLesson} and UR.UserId=@UserId
                 where F.EntityType={(int)EUserRoleEntity.PresentedLesson}  and  coalesce(T.EndDate , '9999-12-31') >= getdate() ";
                sql = Helper.Filter<TopicWidgetItemDto>(collectionHelper,sql);
                // If Helper.Filter returns an empty string, the method returns null instead of
                // running a query.
                return sql == string.Empty ? null : sqlConnection.Query<TopicWidgetItemDto>(sql, new { BranchId = branchId, UserId = userId }).ToList();
            }
        }
        /// <summary>
        /// Lists topics whose end date is before now, so topics without an end date never appear
        /// here. GetCurrentTopicList applies &gt;= to the same expression, so at a given moment
        /// every topic falls in exactly one of the two lists.
        /// </summary>
        public List<TopicWidgetItemDto> GetPastTopicList(int branchId, int userId, CollectionHelper collectionHelper)
        {
            if (collectionHelper == null)
            {
                collectionHelper = new CollectionHelper();
            }
            // The default order is end date descending, so the most recently ended topic comes
            // first.
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            {
                collectionHelper.Sort = new Sort()
                {
                    ColumnName = $"coalesce(EndDate , '9999-12-31')",
                    SortType = ESortType.DESC
                };
            }
            collectionHelper.SecondarySort = new List<Sort>()
            {
                new Sort()
                {
                    ColumnName = $"TopicId",
                    SortType = ESortType.ASD
                }
            };
            using (SqlConnection sqlConnection = GetConnection)
            {
                var sql = $@"select  PL.PresentedLessonId,
                 PL.PresentedLessonTitle,
                 T.Title,
                 T.StartDate,
                 T.EndDate,
                 T.TopicId,
                 (select count(*) from [Forum].[Post] P where P.TopicId=T.TopicId) as PostCount,
                 ((select count(*) from [Forum].[Post] P where P.TopicId=T.TopicId)-(select count(*) from  [Forum].[PostView] pv where pv.TopicId=T.TopicId and pv.UserId=ur.UserId)) as UnReadPostCount
                 from [Forum].[Topic] T
                 inner join  [Forum].[Forum] F on F.ForumId=T.ForumId 
                 inner join LearningPath.SectionDetailTopic sdt on sdt.TopicId = T.TopicId
                 inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=F.EntityId and Pl.IsActive=1 and pl.BranchId=@BranchId
                 inner join  [Membership].[UserRole] UR on UR.EntityId=PL.PresentedLessonId and UR.EntityType={(int)EUserRoleEntity.PresentedLesson}  and UR.UserId=@UserId
                 where F.EntityType={(int)EUserRoleEntity.PresentedLesson}  and  coalesce(T.EndDate , '9999-12-31') < getdate() ";
                sql = Helper.Filter<TopicWidgetItemDto>(collectionHelper, sql);
                return sql == string.Empty ? null : sqlConnection.Query<TopicWidgetItemDto>(sql, new { BranchId = branchId, UserId = userId }).ToList();
            }
        }
    }
}
