/*
 * Request naming the exam whose objections are looked up; ExamId may be null.
 */
using Framework.Base;

namespace Service.Exam.ExamObjection.Request;

public class GetExamObjectionRequest : BaseServiceRequest
{
    public GetExamObjectionRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int? ExamId { get; set; }
}
