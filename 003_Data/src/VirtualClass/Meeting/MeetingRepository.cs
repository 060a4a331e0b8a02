/*
 * Reads virtual class meeting sessions by joining sections, section details and section meeting
 * sessions to presented lessons and meetings. Every session's end is computed as StartDate plus
 * Duration minutes, and the user-scoped queries keep only sessions whose meeting lists the user as
 * a participant. That end time splits sessions into current and past lists, which share their
 * default sort setup before Helper.Filter builds the final SQL. Lookups by meeting, session or
 * section meeting return a single row, or a default value when nothing matches.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Data.VirtualClass.Meeting.Dtos;
using Framework.Helper;
using Model.VirtualClass;

namespace Data.VirtualClass.Meeting;

public class MeetingRepository : GenericRepository<Model.VirtualClass.Meeting, int>, IMeetingRepository
{
    /// <summary>
    /// Returns up to take sessions, ending soonest first, that have not yet ended, for lessons in
    /// the branch where the user is a participant. Example: a session starting at 10:00 with
    /// Duration 90 ends at 11:30, so it is included at 11:00 and excluded at 11:45. If StartDate or
    /// Duration is null, the end is treated as one month from now, so the session counts as not
    /// ended. The method returns null rather than an empty list when there are no rows.
    /// </summary>
    public IEnumerable<MeetingWidgetItemDto> GetMeetingWidget(int  branchId, int userId,int take=10)
    {
        string sql = @$"SELECT  top (@Take)
        PL.PresentedLessonId,
        PL.PresentedLessonTitle,
        SDMS.MeetingId as MeetingId, 
        SDM.Title as SectionDetailMeetingTitle,
        SDM.SectionDetailMeetingId ,
        SDMS.StartDate,
        dateadd(minute, SDMS.Duration, SDMS.StartDate) as EndDate,SDMS.Duration
        FROM   	[LearningPath].[Section] S 
		 inner JOIN   [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.PresentedLessonId  and  PL.BranchId=@BranchId
		 inner join [LearningPath].[SectionDetail]   SD  ON SD.SectionId= S.SectionId
		 inner join  [LearningPath].[SectionDetailMeeting] SDM on SDM.SectionDetailId=SD.SectionDetailId  
		 inner join  [LearningPath].[SectionDetailMeetingSession] SDMS on SDMS.SectionDetailMeetingId=SDM.SectionDetailMeetingId  and exists (select 1 from [VirtualClass].[MeetingParticipant] MP where MP.UserId=@UserId and MP.MeetingId= SDMS.MeetingId)
         where  ISNULL(dateadd(minute, SDMS.Duration, SDMS.StartDate),DATEADD(mm,1,getdate()))>getdate()
         order by   EndDate ";

        using SqlConnection cn = GetConnection;
        var result = cn.Query<MeetingWidgetItemDto>(sql:sql, param: new { BranchId = branchId, UserId = userId, Take = take });
        if(result != null && result.Any())
        {
            return result.ToList();
        }
        return null;
    }

    

    /// <summary>
    /// Returns the PrincipalId of every meeting whose group belongs to the lesson, or null rather
    /// than an empty sequence when there are none.
    /// </summary>
    public IEnumerable<string> GetPrincipalIdPresentedLesson(int presentedLessonId)
    {
        string sql = @$"SELECT M.PrincipalId
                  FROM [VirtualClass].[Meeting] M
                  inner join  [VirtualClass].[MeetingGroup] MG on MG.MeetingGroupId=M.MeetingGroupId  and MG.PresentedLessonId=@PresentedLessonId
                 ";
        using SqlConnection cn = GetConnection;
        var result = cn.Query<string>(sql: sql, param: new {PresentedLessonId = presentedLessonId });
        if (result != null && result.Any())
        {
            return result;
        }
        return null;
    }

    /// <summary>
    /// Lists the user's sessions in the branch whose computed end is already before now. A null
    /// start or duration makes the comparison unknown, so such sessions never appear here.
    /// </summary>
    public List<FetchPastMeetingListItemDto>? FetchPastMeetingList(int branchId, int userId, CollectionHelper? collectionHelper)
    {
        // Changes the caller's collectionHelper in place, and this must happen before
        // Helper.Filter reads it. A null helper skips the defaults and goes to Filter as null.
        if (collectionHelper != null)
        {
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            {
                // The default sort puts the latest end first. Coalesce maps a null end to
                // 9999-12-31, so such rows would sort ahead of every dated one.
                collectionHelper.Sort = new Framework.Helper.Sort()
                {
                    ColumnName = "coalesce(EndDate , '9999-12-31')",
                    SortType = Framework.Enums.ESortType.Descending
                };
            }
            // Always replaces any secondary sort the caller set, so rows with the same end time
            // are ordered by session id, ascending.
            collectionHelper.SecondarySort = new List<Sort>() {
                new Sort(){
                    ColumnName="SectionDetailMeetingSessionId",
                    SortType=Framework.Enums.ESortType.Ascending

                }
            };
        }
        using SqlConnection cn = GetConnection;
        string sql = @$"	SELECT 
        PL.PresentedLessonId,
        PL.PresentedLessonTitle,
        SDMS.MeetingId, 
        SDM.Title as SectionDetailMeetingTitle,
        SDMS.CreateDateTime,
        SDMS.SectionDetailMeetingId,
        SDMS.StartDate,
        dateadd(minute, SDMS.Duration, SDMS.StartDate) as EndDate,
        SDMS.SectionDetailMeetingSessionId,
		SDMS.Duration
        FROM  [LearningPath].[Section] S 
		 inner JOIN   [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.PresentedLessonId  and  PL.BranchId=@BranchId
		 inner join [LearningPath].[SectionDetail]   SD  ON SD.SectionId= S.SectionId
		 inner join  [LearningPath].[SectionDetailMeeting] SDM on SDM.SectionDetailId=SD.SectionDetailId  
		 inner join  [LearningPath].[SectionDetailMeetingSession] SDMS on SDMS.SectionDetailMeetingId=SDM.SectionDetailMeetingId  and exists (select 1 from [VirtualClass].[MeetingParticipant] MP where MP.UserId=@UserId and MP.MeetingId= SDMS.MeetingId)
         where  dateadd(minute, SDMS.Duration, SDMS.StartDate)<getdate() ";

        sql = Helper.Filter<FetchPastMeetingListItemDto>(collectionHelper, sql);
        // An empty string from Helper.Filter yields null instead of running a query.
        return sql == string.Empty ? null : cn.Query<FetchPastMeetingListItemDto>(sql, param: new { BranchId = branchId, UserId = userId })?.ToList();

    }

    /// <summary>
    /// Mirrors FetchPastMeetingList, including the in-place sort defaults, but keeps sessions that
    /// have not ended yet. A null end is treated as one month from now, so those sessions are
    /// included.
    /// </summary>
    public List<FetchCurrentMeetingListItemDto>? FetchCurrentMeetingList(int branchId, int userId, CollectionHelper? collectionHelper)
    {
        if (collectionHelper != null)
        {
            if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            {
                collectionHelper.Sort = new Framework.Helper.Sort()
                {
                    ColumnName = "coalesce(EndDate , '9999-12-31')",
                    SortType = Framework.Enums.ESortType.Descending
                };
            }
            collectionHelper.SecondarySort = new List<Sort>() {
                new Sort(){
                    ColumnName="SectionDetailMeetingSessionId",
                    SortType=Framework.Enums.ESortType.Ascending

                }
            };
        }
        using SqlConnection cn = GetConnection;
        string sql = @$"SELECT 
        PL.PresentedLessonId,
        PL.PresentedLessonTitle,
        SDMS.MeetingId , 
        SDM.Title as SectionDetailMeetingTitle,
        SDMS.SectionDetailMeetingId,
        SDMS.CreateDateTime,
        SDMS.StartDate,
        dateadd(minute, SDMS.Duration, SDMS.StartDate) as EndDate,
        SDMS.SectionDetailMeetingSessionId,
		SDMS.Duration
        FROM [LearningPath].[Section] S 
		inner JOIN   [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.PresentedLessonId  and  PL.BranchId=@BranchId
		inner join [LearningPath].[SectionDetail]   SD  ON SD.SectionId= S.SectionId
		inner join  [LearningPath].[SectionDetailMeeting] SDM on SDM.SectionDetailId=SD.SectionDetailId  
		inner join  [LearningPath].[SectionDetailMeetingSession] SDMS on SDMS.SectionDetailMeetingId=SDM.SectionDetailMeetingId  and exists (select 1 from [VirtualClass].[MeetingParticipant] MP where MP.UserId=@UserId and MP.MeetingId= SDMS.MeetingId)
        where  ISNULL(dateadd(minute, SDMS.Duration, SDMS.StartDate),DATEADD(mm,1,getdate())) > getdate()";
        // Builds the final SQL from the helper's filter, sort and paging settings, and an empty
        // result yields null below.
        sql = Helper.Filter<FetchCurrentMeetingListItemDto>(collectionHelper, sql);
        return sql == string.Empty ? null : cn.Query<FetchCurrentMeetingListItemDto>(sql, param: new { BranchId = branchId, UserId = userId })?.ToList();

    }

    /// <summary>
    /// Finds the lesson that a meeting belongs to through its meeting group.
    /// </summary>
    public int? FindMeetingPresentedLessonId(int meetingId)
    {
        var sql = @"SELECT MG.PresentedLessonId
              FROM [VirtualClass].[Meeting] M
              inner join [VirtualClass].[MeetingGroup] MG on MG.MeetingGroupId=M.MeetingGroupId
              where MeetingId=@MeetingId";
        // QueryFirstOrDefault<int> yields 0, not null, when no meeting matches.
        return GetConnection.QueryFirstOrDefault<int>(sql: sql, param: new {MeetingId = meetingId});
    }

    /// <summary>
    /// Finds the meeting and lesson of a section meeting's session where the user is a participant.
    /// With no ORDER BY, which of several sessions is returned is not fixed, and the result is (0,
    /// 0) when there is no row.
    /// </summary>
    public (int meetingId, int presentedLessonId) FindMeetingIdAndPresentedLessonId(int sectionDetailMeetingId, int userId)
    {
        string sql = @" SELECT  
        SDMS.MeetingId , 
        S.PresentedLessonId
        FROM   	[LearningPath].[Section] S 
		inner join [LearningPath].[SectionDetail]   SD  ON SD.SectionId= S.SectionId
		inner join  [LearningPath].[SectionDetailMeeting] SDM on SDM.SectionDetailId=SD.SectionDetailId  
		inner join  [LearningPath].[SectionDetailMeetingSession] SDMS on SDMS.SectionDetailMeetingId=SDM.SectionDetailMeetingId  and exists (select 1 from [VirtualClass].[MeetingParticipant] MP where MP.UserId=@UserId and MP.MeetingId= SDMS.MeetingId)
        where  SDM.SectionDetailMeetingId =@SectionDetailMeetingId";
        return GetConnection.QueryFirstOrDefault<(int MeetingId, int PresentedLessonId)>(sql, param: new { SectionDetailMeetingId = sectionDetailMeetingId, UserId=userId });
    }

    /// <summary>
    /// Returns null unless the meeting, its group's lesson and the section meeting all belong
    /// together through one session row linking that meeting to that section meeting.
    /// </summary>
    public EnterVirtualClassDto? GetEnterVirtualClass(int presentedLessonId, int meetingId, int sectionDetailMeetingId)
    {
        string sql = @" SELECT M.MeetingId, M.Url as MeetingUrl,M.PrincipalId,SDMS.Duration,SDMS.StartDate,SD.SectionDetailId,SD.IsActive,MG.PresentedLessonId,SDM.SectionDetailMeetingId,dateadd(minute, SDMS.Duration, SDMS.StartDate) as EndDate,SDMS.Duration
                FROM [VirtualClass].[Meeting] M
                inner join [VirtualClass].[MeetingGroup] MG on MG.MeetingGroupId=M.MeetingGroupId
                inner join [LearningPath].[Section] S on S.PresentedLessonId=MG.PresentedLessonId
                inner join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
                inner join [LearningPath].[SectionDetailMeeting] SDM on SDM.SectionDetailId=SD.SectionDetailId
                inner join [LearningPath].[SectionDetailMeetingSession]  SDMS on SDMS.MeetingId=M.MeetingId and SDMS.SectionDetailMeetingId=SDM.SectionDetailMeetingId
                where MG.PresentedLessonId=@PresentedLessonId and  M.MeetingId=@MeetingId  and  SDM.SectionDetailMeetingId=@SectionDetailMeetingId";
        using SqlConnection cn = GetConnection;
        return  cn.QueryFirstOrDefault<EnterVirtualClassDto>(sql, param: new { PresentedLessonId = presentedLessonId, MeetingId = meetingId, SectionDetailMeetingId = sectionDetailMeetingId });
    }

    /// <summary>
    /// Returns a session only when its meeting's group belongs to the given lesson, and null
    /// otherwise.
    /// </summary>
    public GetRecordedMeetingSessionDto? GetRecordedMeetingSession(int presentedLessonId,int sectionDetailMeetingSessionId)
    {
        var sql = @$"select PL.PresentedLessonId,PL.PresentedLessonTitle,M.MeetingId,M.PrincipalId,SDMS.StartDate,SDMS.Duration,SDM.Title as SectionDetailMeetingTitle
                  from [LearningPath].[SectionDetailMeetingSession] SDMS
                      inner join [LearningPath].[SectionDetailMeeting] SDM on SDM.SectionDetailMeetingId=SDMS.SectionDetailMeetingId

                  inner join [VirtualClass].[Meeting] M on M.MeetingId=SDMS.MeetingId
                  inner join [VirtualClass].[MeetingGroup] MG on MG.MeetingGroupId=M.MeetingGroupId
                  inner join [Lms].[PresentedLesson] PL on PL.PresentedLessonId= MG.PresentedLessonId
                  where   PL.PresentedLessonId=@PresentedLessonId and SDMS.SectionDetailMeetingSessionId=@SectionDetailMeetingSessionId  ";
        using SqlConnection cn = GetConnection;
        return cn.QueryFirstOrDefault<GetRecordedMeetingSessionDto>(sql: sql, param: new { PresentedLessonId = presentedLessonId, SectionDetailMeetingSessionId = sectionDetailMeetingSessionId });
    }

}
