namespace Service.VirtualClass.Meeting.Response;

public class GetRecordedMeetingSessionResponse : GetPresentedLessonRecordClassResponse
{
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string SectionDetailMeetingTitle { get; set; }
}
