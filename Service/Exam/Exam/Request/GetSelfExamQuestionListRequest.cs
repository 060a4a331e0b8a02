using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetSelfExamQuestionListRequest : SelfExamServiceRequest
{
    public GetSelfExamQuestionListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// The CDN the questions' files are on.
    /// </summary>
    public string CdnUrl { get; set; }
}
