/*
 * Row of ProjectRepository.GetProjectWidget; Score stays null when the user has no score row for
 * the project, and AnswerCount is 0 without answers.
 */
namespace Data.Project.Project.Dtos;

public class GetProjectWidgetDto
{
    public int ProjectId { get; set; }
    public string Title { get; set; }
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public DateTime? EndDate { get; set; }
    public int AnswerCount { get; set; }
    public double? Score { get; set; }

    public bool? ScoreOutOfTwenty { get; set; }
}
