/*
 * Reads a user's virtual class sessions within one branch. Each query joins a Skyroom to its
 * active PresentedLesson in that branch, to the user's SkyroomParticipant row, and to its sessions
 * with their SectionDetail and Section, then maps the rows with Dapper. A session's end is
 * StartDate plus Duration minutes, and that end is compared with the database clock to separate
 * upcoming sessions from finished ones. The two list methods write default sorts into the caller's
 * CollectionHelper before Helper.Filter builds the final SQL, while the widget and detail methods
 * run fixed SQL.
 */
using Dapper;
using Data.Skyroom.Skyroom.Dtos;
using Framework.Helper;
using Model.Enum;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Data.Skyroom.Skyroom
{
    public class SkyroomRepository : Repository.GenericRepository<Model.Skyroom.Skyroom, int>, ISkyroomRepository
    {
        /// <summary>
        /// Returns at most take upcoming sessions, ordered by their computed end time. When nothing
        /// matches it returns null rather than an empty sequence.
        /// </summary>
        public IEnumerable<SkyRoomWidgetItemDto> GetSkyRoomWidget(int branchId, int userId, int take = 10)
        {
            // take is written into the SQL text, while branch and user are passed as parameters.
            // EndDate is derived: a session starting at 10:00 with Duration 90 ends at 11:30 and
            // is listed until then. The join to Section adds no columns, but it drops sessions
            // whose SectionDetail has no Section row.
            var result = $@"SELECT  top {take}
              PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.SkyRoomId, 
              S.Url as SkyRoomUrl,
              SDSS.Title Title, 
              SDSS.StartDate,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,SDSS.SectionDetailSkyroomSessionId
              FROM [Skyroom].[Skyroom] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Skyroom].[SkyroomParticipant] SP on SP.SkyroomId=S.SkyroomId and SP.UserId=@UserId
              inner join  [Skyroom].[SectionDetailSkyroomSession] SDSS on SDSS.SkyroomId=S.SkyroomId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)ESkyroomEntityType.PresentedLesson}  and 
              dateadd(minute, SDSS.Duration, SDSS.StartDate)>getdate()
              order by EndDate  ";
            using var connection = GetConnection;
            var query = connection.Query<SkyRoomWidgetItemDto>(result, new { BranchId = branchId, UserId = userId });
            // Any() runs over the buffered rows, and an empty result becomes null for the caller.
            return query != null && query.Any() ? query : null;
        }

        /// <summary>
        /// داشبورد دانشجو - لیست کلاس های مجازی فعال
        /// </summary>
        public List<SkyRoomWidgetItemDto> GetCurrentSkyRoomList(int branchId, int userId,
          CollectionHelper collectionHelper)
        {

            // A null helper is replaced so the defaults can be stored. A non-null helper is
            // changed in place, so the caller sees the new sorts.
            collectionHelper ??= new CollectionHelper();
            // The default applies only when no sort column is given. The coalesce places rows
            // without a StartDate after all dated rows in ascending order.
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort?.ColumnName))
            {
                collectionHelper.Sort = new Framework.Helper.Sort()
                {
                    ColumnName = "coalesce(StartDate , '9999-12-31')",
                    SortType = Framework.Enums.ESortType.Ascending
                };
            }

            // The secondary sort is always overwritten, discarding any caller value, so equal
            // start dates are ordered by SkyRoomId.
            collectionHelper.SecondarySort = new List<Framework.Helper.Sort>()
            {
                new Framework.Helper.Sort()
                {
                    ColumnName = "SkyRoomId",
                    SortType = Framework.Enums.ESortType.Ascending
                }
            };

            using var connection = GetConnection;
            // A session is kept while its computed end is still after getdate(), so a session that
            // is in progress counts as current.
            var result = $@"SELECT PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.SkyRoomId, 
              S.Url as SkyRoomUrl,
              SDSS.Title Title, 
              SDSS.StartDate,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,SDSS.SectionDetailSkyroomSessionId
              FROM [Skyroom].[Skyroom] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Skyroom].[SkyroomParticipant] SP on SP.SkyroomId=S.SkyroomId and SP.UserId=@UserId
              inner join  [Skyroom].[SectionDetailSkyroomSession] SDSS on SDSS.SkyroomId=S.SkyroomId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)ESkyroomEntityType.PresentedLesson} and 
              dateadd(minute, SDSS.Duration, SDSS.StartDate)>getdate() ";

            // Filter receives the helper with the sorts set above. If it returns an empty string,
            // the method returns null without querying.
            result = Framework.Helper.Helper.Filter<SkyRoomWidgetItemDto>(collectionHelper, result);
            return result != string.Empty?
                connection.Query<SkyRoomWidgetItemDto>(result, new { BranchId = branchId, UserId = userId }).ToList() : default;
               
         

        }

        /// <summary>
        /// داشبورد دانشجو - لیست کلاس های مجازی قبلی
        /// </summary>
        public List<SkyRoomWidgetItemDto> GetPastSkyRoomList(int branchId, int userId, CollectionHelper collectionHelper)
        {
            collectionHelper ??= new CollectionHelper();
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort?.ColumnName))
            {
                // Finished sessions default to the most recently ended first.
                collectionHelper.Sort = new Framework.Helper.Sort()
                {
                    ColumnName = "coalesce(EndDate , '9999-12-31')",
                    SortType = Framework.Enums.ESortType.Descending
                };
            }
            // Ties are broken by descending SkyRoomId, and this replaces any secondary sort the
            // caller set.
            collectionHelper.SecondarySort = new List<Framework.Helper.Sort>()
            {
                new Framework.Helper.Sort()
                {
                    ColumnName = "SkyRoomId",
                    SortType = Framework.Enums.ESortType.Descending
                }
            };
            using var connection = GetConnection;
            // Uses the same joins as the current list, but the computed end must be before
            // getdate(), so sessions still running are left out.
            var result = $@"SELECT PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.SkyRoomId, 
              S.Url as SkyRoomUrl,
              SDSS.Title Title, 
              SDSS.StartDate,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,SDSS.SectionDetailSkyroomSessionId
              FROM [Skyroom].[Skyroom] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Skyroom].[SkyroomParticipant] SP on SP.SkyroomId=S.SkyroomId and SP.UserId=@UserId
              inner join  [Skyroom].[SectionDetailSkyroomSession] SDSS on SDSS.SkyroomId=S.SkyroomId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)ESkyroomEntityType.PresentedLesson} and 
             dateadd(minute, SDSS.Duration, SDSS.StartDate)< getdate() ";

            result = Framework.Helper.Helper.Filter<SkyRoomWidgetItemDto>(collectionHelper, result);
            return result != string.Empty ?
                connection.Query<SkyRoomWidgetItemDto>(result, new { BranchId = branchId, UserId = userId }).ToList() : default;
        }
        /// <summary>
        /// Loads one session for a participating user, with no date filter. It returns null when
        /// the session is missing, belongs to another branch, has an inactive lesson, or the user
        /// is not a participant.
        /// </summary>
        public SkyRoomWidgetItemDto GetSkyroomDetail(int branchId, int sectionDetailSkyroomSessionId, int userId)
        {

            using var connection = GetConnection;
            // Only this query fills IsAllowedToGuestLogin, SectionDetailId and IsActive. IsActive
            // is returned as data and is not used as a filter.
            var query = @$"SELECT PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.SkyRoomId, 
              S.Url as SkyRoomUrl,
              SDSS.Title Title, 
              SDSS.StartDate,SDSS.SectionDetailSkyroomSessionId,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,
              S.IsAllowedToGuestLogin,
              SD.SectionDetailId,
              SD.IsActive
              FROM [Skyroom].[Skyroom] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Skyroom].[SkyroomParticipant] SP on SP.SkyroomId=S.SkyroomId and SP.UserId=@UserId
              inner join  [Skyroom].[SectionDetailSkyroomSession] SDSS on SDSS.SkyroomId=S.SkyroomId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)ESkyroomEntityType.PresentedLesson} And SDSS.SectionDetailSkyroomSessionId= @SectionDetailSkyroomSessionId";
            // If the joins produce several rows, only the first one Dapper returns is kept.
            return connection.Query<SkyRoomWidgetItemDto>(query
            , new { BranchId = branchId, SectionDetailSkyroomSessionId = sectionDetailSkyroomSessionId, UserId = userId }).FirstOrDefault();
        }
    }
}
