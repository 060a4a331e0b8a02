/*
 * Row shape for the current and past exam lists in ExamRepository. Score and both status codes are
 * computed in SQL there.
 */
namespace Data.Exam.Exam.Dtos;

public class ExamDto
{
    public int TotalCount { get; set; }

    public int PresentedLessonId { get; set; }

    public string PresentedLessonTitle { get; set; }

    public int ExamId { get; set; }

    public string Title { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public int Duration { get; set; }

    public float? Score { get; set; }

    /// <summary>
    /// 1 passed, -1 failed, 0 when the score is hidden or missing.
    /// </summary>
    public int ScoreStatus { get; set; }

    public int DownLoadAnswerSheetStatus { get; set; }
    
    public bool? IsObjectionable { get; set; }

    public DateTime? ObjectionExpireDate { get; set; }
}
