/*
 * Names the exam the signed-in user enters or starts.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class StartExamRequest : ExamServiceRequest
{
    public StartExamRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
