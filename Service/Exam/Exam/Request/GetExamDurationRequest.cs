/*
 * Names the exam whose duration and the user's seconds left are asked.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetExamDurationRequest : ExamServiceRequest
{
    public GetExamDurationRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
