using Framework.Base;

namespace Service.Exam.Exam.Request;

/// <summary>
/// Base of the requests about one exam of the signed-in user.
/// </summary>
public abstract class ExamServiceRequest : BaseServiceRequest
{
    protected ExamServiceRequest()
    {
    }

    protected ExamServiceRequest(BaseRequest baseRequest, int examId = 0) : base(baseRequest)
    {
        ExamId = examId;
    }

    public int ExamId { get; set; }
}
