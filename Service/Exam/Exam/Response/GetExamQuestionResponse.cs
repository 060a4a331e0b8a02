using Service.Exam.Exam.Dto;

namespace Service.Exam.Exam.Response;

/// <summary>
/// The questions of the user's exam with the user's answers; on the answer sheet also the right answers and the score.
/// </summary>
public class GetExamQuestionResponse : ExamServiceResponse
{
    public List<ExamQuestionDto> Items { get; set; }

    /// <summary>
    /// Seconds left to answer; null when the exam has neither a duration nor an end date.
    /// </summary>
    public int? RemainingTime { get; set; }

    public float? Score { get; set; }
}
