/*
 * Row shape for a student's term workbook, filled by Dapper from the TermRepository queries by
 * matching column names and aliases.
 */
namespace Data.LMS.Term.Dto;

public class UserTermWorkBookDto
{
    public string PresentedLessonTitle { get; set; }
    public float PassScore { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public float UnitCount { get; set; }
    public int PresentedLessonId { get; set; }
    /// <summary>
    /// Null when the user has no score row for the lesson.
    /// </summary>
    public double? Score { get; set; }
    public double? FinalScore { get; set; }
    public bool? ScoreOutOfTwenty { get; set; }
    public int? Hour { get; set; }
    public string LessonType { get; set; }
}
