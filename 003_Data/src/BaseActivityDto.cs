namespace Data;

/// <summary>
/// What every learning-path activity detail carries: its lesson, section detail, dates, whether it
/// is active and whether the user has completed it.
/// </summary>
public class BaseActivityDto
{
    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool IsActive { get; set; }
    public bool IsCompleted { get; set; }
}
