/*
 * Names the exam whose questions, answers and seconds left the user asks for.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetExamQuestionRequest : ExamServiceRequest
{
    public GetExamQuestionRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
