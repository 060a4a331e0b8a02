/*
 * Row of the current and past project lists; Id carries ProjectId through the alias, AnswerCount
 * the user's distinct answers, and Score is null without a score row.
 */
namespace Data.Project.Project.Dtos;

public class ProjectListDto
{
    public string PresentedLessonTitle { get; set; }
    public int PresentedLessonId { get; set; }
    public string Title { get; set; }
    public int Id { get; set; }
    public int TotalCount { get; set; }
    public DateTime? EndDate { get; set; }
    public double? Score { get; set; }
    public DateTime? StartDate { get; set; }
    public int AnswerCount { get; set; }
    public bool? ScoreOutOfTwenty { get; set; }
}
