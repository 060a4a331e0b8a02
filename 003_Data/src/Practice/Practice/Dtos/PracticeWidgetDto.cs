/*
 * Row filled by the practice widget and list queries, where Id receives PracticeId through the
 * query's alias.
 */
namespace Data.Practice.Practice.Dtos;

public class PracticeWidgetDto
{
    public string PresentedLessonTitle { get; set; }
    public int PresentedLessonId { get; set; }
    public string Title { get; set; }
    public int Id { get; set; }
    public int TotalCount { get; set; }
    public DateTime? EndDate { get; set; }
    public DateTime? StartDate { get; set; }
}
