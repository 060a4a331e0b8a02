namespace Service.Exam.Exam.Response;

/// <summary>
/// The user's result of an ended exam. Score is shown from the exam's ScoreViewDate on (ScoreStatus 1 passed, -1
/// failed, 0 not shown), as in the exam lists; with a descriptive question it waits for the teacher's scoring.
/// </summary>
public class EndOfExamResponse : ExamServiceResponse
{
    public int ExamId { get; set; }
    public string Title { get; set; }
    public float? Score { get; set; }
    public double? PassScore { get; set; }
    public int ScoreStatus { get; set; }
    public bool HasDescriptiveQuestion { get; set; }
    public DateTime? ScoreViewDate { get; set; }
    public DateTime? AnswerSheetViewDate { get; set; }
    public bool? IsObjectionable { get; set; }
    public DateTime? ObjectionExpireDate { get; set; }
}
