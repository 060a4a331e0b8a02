using Data.Exam.Exam.Dtos;
using Framework.Base;

namespace Service.Exam.Exam.Response;

public class GetExamInformationResponse : BaseResponse
{
    public GetExamInformationDto Item { get; set; }

    /// <summary>
    /// How many times the user entered the exam since its last reset.
    /// </summary>
    public int EnterCount { get; set; }

    /// <summary>
    /// Whether the user ended the exam.
    /// </summary>
    public bool IsEnded { get; set; }
}
