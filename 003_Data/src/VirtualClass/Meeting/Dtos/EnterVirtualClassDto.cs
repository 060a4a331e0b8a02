/*
 * Carries what is needed to enter a virtual class session: the meeting's URL and principal id,
 * session timing, and the section and lesson ids it belongs to.
 */
using System;

namespace Data.VirtualClass.Meeting.Dtos;

public class EnterVirtualClassDto
{
    public int MeetingId { get; set; }
    public string MeetingUrl { get; set; }
    public string PrincipalId { get; set; }
    public int Duration { get; set; }
    public DateTime StartDate { get; set; }
    /// <summary>
    /// Computed by the query as StartDate plus Duration minutes.
    /// </summary>
    public DateTime EndDate { get; set; }
    public int SectionDetailId { get; set; }
    public int SectionDetailMeetingId { get; set; } 
    public bool IsActive { get; set; } 
    public int PresentedLessonId { get; set; }

}
