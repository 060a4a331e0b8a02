/*
 * Names the exam the user ended and whose result is asked for.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetEndOfExamInofrmationRequest : ExamServiceRequest
{
    public GetEndOfExamInofrmationRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
