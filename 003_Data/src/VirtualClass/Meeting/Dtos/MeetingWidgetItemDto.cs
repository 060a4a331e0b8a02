/*
 * One upcoming or running meeting session shown in a widget, with its lesson, meeting and session
 * ids and titles, and its start, end and duration.
 */
using System;

namespace Data.VirtualClass.Meeting.Dtos;

public class MeetingWidgetItemDto
{ 
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public int MeetingId { get; set; }
    public int SectionDetailMeetingId { get; set; }
    public string MeetingUrl { get; set; }
    public string SectionDetailMeetingTitle { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public int Duration { get; set; }
}
