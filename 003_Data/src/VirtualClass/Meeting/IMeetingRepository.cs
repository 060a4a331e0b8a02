/*
 * Declares meeting data access beyond the generic repository: widget items, past and current
 * meeting lists shaped by a CollectionHelper, principal ids of a presented lesson, meeting and
 * presented-lesson id lookups, and data for entering a class or a recorded session.
 */
using Data.VirtualClass.Meeting.Dtos;
using Framework.Helper;
using Model.VirtualClass;
using System.Collections.Generic;

namespace Data.VirtualClass.Meeting
{
    /// <summary>
    /// Model.VirtualClass.Meeting is written in full because, inside this namespace, a plain
    /// Meeting would resolve to the namespace itself.
    /// </summary>
    public interface IMeetingRepository : Repository.IGenericRepository<Model.VirtualClass.Meeting, int>
    {
        IEnumerable<MeetingWidgetItemDto> GetMeetingWidget(int branchId, int userId, int take = 10);

        IEnumerable<string> GetPrincipalIdPresentedLesson(int presentedLessonId);

        List<FetchPastMeetingListItemDto> FetchPastMeetingList(int branchId, int userId,CollectionHelper collectionHelper);

        List<FetchCurrentMeetingListItemDto> FetchCurrentMeetingList(int branchId, int userId, CollectionHelper collectionHelper);
        int? FindMeetingPresentedLessonId(int meetingId);

        (int meetingId, int presentedLessonId) FindMeetingIdAndPresentedLessonId(int sectionDetailMeetingId, int userId);

        EnterVirtualClassDto GetEnterVirtualClass(int presentedLessonId, int meetingId, int sectionDetailMeetingId);

        GetRecordedMeetingSessionDto GetRecordedMeetingSession(int presentedLessonId, int sectionDetailMeetingSessionId);

    }
}
