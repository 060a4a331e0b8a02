/*
 * Row shape shared by every session query. Each query selects only some of these columns, and
 * Dapper leaves the rest at their default values.
 */
using System;

namespace Data.Bralenex.Bralenex.Dto;

public class BralenexWidgetItemDto
{
    public int PresentedLessonId { get; set; }
    public int BralenexId { get; set; }
    public int RoomId { get; set; }

    public string BralenexUrl { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string Title { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public int  Duration { get; set; }
    /// <summary>
    /// No query in BralenexRepository selects TotalCount; it gets a value only if the executed SQL
    /// returns a column with that name.
    /// </summary>
    public int TotalCount { get; set; }
    public bool IsAllowedToGuestLogin { get; set; }
    public int SectionDetailId { get; set; }
    public bool IsActive { get; set; }
    public int SectionDetailBralenexSessionId { get; set; }
}
