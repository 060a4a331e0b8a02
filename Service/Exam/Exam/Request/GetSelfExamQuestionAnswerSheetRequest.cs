using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetSelfExamQuestionAnswerSheetRequest : SelfExamServiceRequest
{
    public GetSelfExamQuestionAnswerSheetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// The CDN the questions' files are on.
    /// </summary>
    public string CdnUrl { get; set; }
}
