namespace Service.Exam.Exam.Response;

public class GetExamDurationResponse : ExamServiceResponse
{
    /// <summary>
    /// The exam's duration in minutes.
    /// </summary>
    public int Duration { get; set; }

    /// <summary>
    /// Seconds the user has left (the whole duration before the start, 0 after the end); null when the exam has
    /// neither a duration nor an end date.
    /// </summary>
    public int? RemainingTime { get; set; }
}
