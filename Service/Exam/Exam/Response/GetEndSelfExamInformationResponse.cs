using Framework.Base;

namespace Service.Exam.Exam.Response;

/// <summary>
/// The result of an ended self exam: its score and how many questions were answered right, wrong or not at all.
/// </summary>
public class GetEndSelfExamInformationResponse : BaseResponse
{
    public float? Score { get; set; }
    public int QuestionCount { get; set; }
    public int RightCount { get; set; }
    public int WrongCount { get; set; }
    public int UnansweredCount { get; set; }
}
