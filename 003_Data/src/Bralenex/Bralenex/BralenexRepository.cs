/*
 * Reads a user's online class sessions. Every query requires the user to be a participant and
 * joins the session, its section detail and its section. All methods except GetSessionRecordedRoom
 * also require a presented-lesson entity type and an active presented lesson in the given branch.
 * EndDate is computed in SQL as StartDate plus Duration minutes. The two list methods write
 * default sort settings into the collection helper and pass the SQL through Helper.Filter; the
 * other methods run fixed SQL and return null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Data.Bralenex.Bralenex.Dto;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
using Model.Bralenex;

namespace Data.Bralenex.Bralenex;

public class BralenexRepository : GenericRepository<Model.Bralenex.Bralenex, int>, IBralenexRepository
{
    /// <summary>
    /// Returns one session, including RoomId, the guest-login flag and the section detail's id and
    /// IsActive flag, with no time window. The result is null when the user is not a participant,
    /// when the lesson is inactive or in another branch, or when the session id does not exist. If
    /// several rows match, only the first is kept.
    /// </summary>
    public BralenexWidgetItemDto GetBralenexDetail(int branchId, int sectionDetailBralenexSessionId, int userId)
    {
        // The using declaration disposes the connection when the method returns.
        using var connection = GetConnection;
        var query = $@"SELECT PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.BralenexId, 
              S.RoomId, 
              S.Url as BralenexUrl,
              SDSS.Title Title, 
              SDSS.StartDate,SDSS.SectionDetailBralenexSessionId,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,
              S.IsAllowedToGuestLogin,
              SD.SectionDetailId,
              SD.IsActive
              FROM [Bralenex].[Bralenex] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Bralenex].[BralenexParticipant] SP on SP.BralenexId=S.BralenexId and SP.UserId=@UserId
              inner join  [Bralenex].[SectionDetailBralenexSession] SDSS on SDSS.BralenexId=S.BralenexId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)EBralenexEntityType.PresentedLesson} And SDSS.SectionDetailBralenexSessionId= @SectionDetailBralenexSessionId";

        return connection.Query<BralenexWidgetItemDto>(query, new { BranchId = branchId, UserId = userId, SectionDetailBralenexSessionId = sectionDetailBralenexSessionId }).FirstOrDefault();
    }

    /// <summary>
    /// Returns up to take sessions that have not yet ended, with the soonest end first, for the
    /// user's presented lessons in the branch; distinct removes duplicate rows. An empty result
    /// comes back as null rather than an empty sequence, so callers must check for null.
    /// </summary>
    public IEnumerable<BralenexWidgetItemDto> GetBralenexWidget(int branchId, int userId, int take)
    {
        // A session stays in this result while StartDate plus Duration minutes is later than the
        // server's current time. For example, a session starting at 10:00 with a Duration of 90
        // runs until 11:30 and is listed until then.
        var query = $@"SELECT distinct top (@Take)
              PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              C.BralenexId, 
              C.Url as BralenexUrl,
              SDCS.Title Title, 
              SDCS.StartDate,
              dateadd(minute, SDCS.Duration, SDCS.StartDate) as EndDate,
              SDCS.Duration,SDCS.SectionDetailBralenexSessionId
              FROM [Bralenex].[Bralenex] C
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=C.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Bralenex].[BralenexParticipant] CP on CP.BralenexId=C.BralenexId and CP.UserId=@UserId
              inner join  [Bralenex].[SectionDetailBralenexSession] SDCS on SDCS.BralenexId=C.BralenexId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDCS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where C.EntityType={(int)EBralenexEntityType.PresentedLesson}  and 
              dateadd(minute, SDCS.Duration, SDCS.StartDate)>getdate()
              order by EndDate  ";
        using var connection = GetConnection;
        var query_ = connection.Query<BralenexWidgetItemDto>(query, new { BranchId = branchId, UserId = userId, Take = take });

        if (query_!=null && query_.Any())
        {
            return query_;
        }
        return null;
    }
    /// <summary>
    /// Lists the user's sessions that end after the current server time. A null collectionHelper is
    /// replaced with a new one. The defaults are written into the object that was passed in, so the
    /// caller sees them afterwards.
    /// </summary>
    public IEnumerable<BralenexWidgetItemDto> GetCurrentBralenexList(int branchId, int userId,CollectionHelper collectionHelper)
    {
        if (collectionHelper == null)
        {
            collectionHelper = new CollectionHelper();
        }
        // When the caller gave no sort column, sessions are sorted by start time ascending. The
        // coalesce maps a null StartDate to 9999-12-31, so such rows would sort last.
        if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
        {
            collectionHelper.Sort = new Sort
            {
                ColumnName = "coalesce(StartDate , '9999-12-31')",
                SortType = ESortType.Ascending,
            };
        }

        // Always overwrites any secondary sort with BralenexId ascending, used as the tie-break
        // after the main sort.
        collectionHelper.SecondarySort = new List<Sort>
        {
            new Sort { ColumnName = "BralenexId", SortType = ESortType.Ascending }
        };
        using var connection = GetConnection;
        var query = $@"SELECT PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.BralenexId, 
              S.Url as BralenexUrl,
              SDSS.Title Title, 
              SDSS.StartDate,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,SDSS.SectionDetailBralenexSessionId
              FROM [Bralenex].[Bralenex] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Bralenex].[BralenexParticipant] SP on SP.BralenexId=S.BralenexId and SP.UserId=@UserId
              inner join  [Bralenex].[SectionDetailBralenexSession] SDSS on SDSS.BralenexId=S.BralenexId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)EBralenexEntityType.PresentedLesson} and 
              dateadd(minute, SDSS.Duration, SDSS.StartDate)>getdate() ";
        // Helper.Filter returns the rewritten SQL; an empty string makes the method return null
        // without querying.
        query = Helper.Filter<BralenexWidgetItemDto>(collectionHelper, query);
        return query == string.Empty ? null : connection.Query<BralenexWidgetItemDto>(query, new { BranchId = branchId, UserId = userId }).ToList();
    }
    /// <summary>
    /// Works the same way as GetCurrentBralenexList, but for sessions that have already ended
    /// (EndDate before the server time), with the same null handling and secondary sort. A session
    /// ending exactly at the current time matches neither method, since one uses &gt; and the other
    /// uses &lt;.
    /// </summary>
    public IEnumerable<BralenexWidgetItemDto> GetPastBralenexList(int branchId, int userId, CollectionHelper collectionHelper)
    {
        if (collectionHelper == null)
        {
            collectionHelper = new CollectionHelper();
        }
        // The default sort puts the most recently ended sessions first. The coalesce maps a null
        // EndDate to 9999-12-31, although such rows cannot pass the EndDate < getdate() filter.
        if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
        {
            collectionHelper.Sort = new Sort
            {
                ColumnName = "coalesce(EndDate , '9999-12-31')",
                SortType = ESortType.Descending,
            };
        }

        collectionHelper.SecondarySort = new List<Sort>
        {
            new Sort { ColumnName = "BralenexId", SortType = ESortType.Ascending }
        };
        using var connection = GetConnection;
        var query = $@"SELECT PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              S.BralenexId, 
              S.Url as BralenexUrl,
              SDSS.Title Title, 
              SDSS.StartDate,
              dateadd(minute, SDSS.Duration, SDSS.StartDate) as EndDate,
              SDSS.Duration,SDSS.SectionDetailBralenexSessionId
              FROM [Bralenex].[Bralenex] S
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Bralenex].[BralenexParticipant] SP on SP.BralenexId=S.BralenexId and SP.UserId=@UserId
              inner join  [Bralenex].[SectionDetailBralenexSession] SDSS on SDSS.BralenexId=S.BralenexId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDSS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where S.EntityType={(int)EBralenexEntityType.PresentedLesson} and 
              dateadd(minute, SDSS.Duration, SDSS.StartDate)<getdate() ";
        query= Helper.Filter<BralenexWidgetItemDto>(collectionHelper, query);
        return query == string.Empty ? null : connection.Query<BralenexWidgetItemDto>(query, new { BranchId = branchId, UserId = userId }).ToList();
    }
    /// <summary>
    /// Returns every session of one presented lesson the user participates in, in start order,
    /// including past sessions and RoomId, or null when there are none. A null presentedLessonId
    /// compares as unknown in the EntityId test, so no rows match and the result is null.
    /// </summary>
    public IEnumerable<BralenexWidgetItemDto> GetPresentedLessonRecordRoom(int branchId,int userId, int? presentedLessonId)
    {
        var query = $@"SELECT 
              PL.PresentedLessonId,
              PL.PresentedLessonTitle,
              C.BralenexId, 
              C.Url as BralenexUrl,
              SDCS.Title Title, 
              SDCS.StartDate,
              c.RoomId,
              dateadd(minute, SDCS.Duration, SDCS.StartDate) as EndDate,
              SDCS.Duration,SDCS.SectionDetailBralenexSessionId
              FROM [Bralenex].[Bralenex] C
              inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=C.EntityId and PL.IsActive=1 and PL.BranchId=@BranchId
              inner join  [Bralenex].[BralenexParticipant] CP on CP.BralenexId=C.BralenexId and CP.UserId=@UserId
              inner join  [Bralenex].[SectionDetailBralenexSession] SDCS on SDCS.BralenexId=C.BralenexId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDCS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where C.EntityType={(int)EBralenexEntityType.PresentedLesson}  and c.EntityId=@PresentedLessonId
              order by StartDate  ";
        using var connection = GetConnection;
        var query_ = connection.Query<BralenexWidgetItemDto>(query, new { BranchId = branchId, UserId = userId, PresentedLessonId = presentedLessonId });

        if (query_ != null && query_.Any())
        {
            return query_;
        }
        return null;
    }



    /// <summary>
    /// Fetches the title, start, end and RoomId of one session for a participant user, with no
    /// branch, lesson or entity-type filter. Other DTO properties keep their default values.
    /// Returns the first matching row, or null.
    /// </summary>
    public BralenexWidgetItemDto GetSessionRecordedRoom(int sectionDetailBralenexSessionId, int userId)
    {
        var query = $@"SELECT          
              SDCS.Title Title, 
              SDCS.StartDate,
              c.RoomId,
              dateadd(minute, SDCS.Duration, SDCS.StartDate) as EndDate
              FROM [Bralenex].[Bralenex] C
              inner join  [Bralenex].[BralenexParticipant] CP on CP.BralenexId=C.BralenexId and CP.UserId=@UserId
              inner join  [Bralenex].[SectionDetailBralenexSession] SDCS on SDCS.BralenexId=C.BralenexId 
              inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDCS.SectionDetailId 
              inner join  [LearningPath].[Section] SE on SE.SectionId =SD.SectionId 
              where  SDCS.SectionDetailBralenexSessionId=@SectionDetailBralenexSessionId";
        using var connection = GetConnection;
        var query_ = connection.Query<BralenexWidgetItemDto>(query, new { UserId = userId, SectionDetailBralenexSessionId = sectionDetailBralenexSessionId });

        if (query_ != null && query_.Any())
        {
            return query_.FirstOrDefault();
        }
        return null;
    }
}
