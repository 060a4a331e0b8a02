using Data.Exam.Exam.Dtos;

namespace Service.Exam.Exam.Response;

public class FetchExamListResponse : ListResponse<ExamDto>
{
    /// <summary>
    /// The number of exams on all pages.
    /// </summary>
    public int TotalCount { get; set; }
}
