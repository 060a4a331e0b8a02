using Framework.Base;

namespace Service.Exam.Exam.Request;

/// <summary>
/// The choices the user now holds for one question of a self exam; they replace the earlier ones (none clears it).
/// </summary>
public class AnswerSelfExamQuestionRequest : SelfExamServiceRequest
{
    public AnswerSelfExamQuestionRequest()
    {
    }

    public AnswerSelfExamQuestionRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int QuestionId { get; set; }
    public List<int> ChoiceIdList { get; set; }
}
