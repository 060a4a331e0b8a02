/*
 * Holds one session's recordings plus its lesson and meeting titles. On RecordNotFound, only
 * PresentedLessonId is filled.
 */
using Service.VirtualClass.Meeting.Dtos;

namespace Service.VirtualClass.Meeting.Response;

public class GetRecordedMeetingSessionResponse : ListResponse<RecordedMeetingDto>
{
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string SectionDetailMeetingTitle { get; set; }
}
