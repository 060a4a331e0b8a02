/*
 * Names the exam the user ends and has scored; the base adds reset limits.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class EndOfExamRequest : SupervisedExamRequest
{
    public EndOfExamRequest()
    {
    }

    public EndOfExamRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
