/*
 * Describes one exam for a widget: its presented lesson, title, start time, optional end time and
 * duration.
 */
using System;

namespace Data.VirtualClass.Meeting.Dtos;

public class ExamWidgetItemDto
{
    public int PresentedLessonId { get; set; }
    public int ExamId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string Title { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int Duration { get; set; }
    
}
