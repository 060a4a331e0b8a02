/*
 * Asks for an ended exam's answer sheet; supervisors may see it early.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetExamAnswerRequest : SupervisedExamRequest
{
    public GetExamAnswerRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
