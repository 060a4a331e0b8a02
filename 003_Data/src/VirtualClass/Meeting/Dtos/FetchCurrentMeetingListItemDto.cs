/*
 * One row of the current-meetings list: the lesson, meeting and session ids and titles, plus
 * session timing, where EndDate is StartDate plus Duration minutes.
 */
using System;

namespace Data.VirtualClass.Meeting.Dtos;

public class FetchCurrentMeetingListItemDto
{
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public int MeetingId { get; set; }
    public int SectionDetailMeetingId { get; set; }
    public string SectionDetailMeetingTitle { get; set; }
    public int SectionDetailMeetingSessionId { get; set; }
    public DateTime CreateDateTime { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public int Duration { get; set; }
    /// <summary>
    /// Not a column of the base query, so it is filled only if the SQL built by Helper.Filter
    /// returns a TotalCount column.
    /// </summary>
    public int TotalCount { get; set; }
}
