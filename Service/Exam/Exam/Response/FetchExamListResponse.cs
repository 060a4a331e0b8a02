using Data.Exam.Exam.Dtos;
using Framework.Base;

namespace Service.Exam.Exam.Response;

public class FetchExamListResponse : BaseResponse
{
    public List<ExamDto> Items { get; set; }

    /// <summary>
    /// The number of exams on all pages.
    /// </summary>
    public int TotalCount { get; set; }
}
