/*
 * Describes one recorded meeting session: its presented lesson and title, meeting id, principal
 * id, session title, start time and duration.
 */
using System;

namespace Data.VirtualClass.Meeting.Dtos;

public class GetRecordedMeetingSessionDto
{
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string SectionDetailMeetingTitle { get; set; }
    public int MeetingId { get; set; }
    public string PrincipalId { get; set; }
    public DateTime StartDate { get; set; }
    public int Duration { get; set; }
}
