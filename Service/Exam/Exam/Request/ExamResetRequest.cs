/*
 * Names the ended exam the user takes again, with the branch's reset limits.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class ExamResetRequest : SupervisedExamRequest
{
    public ExamResetRequest()
    {
    }

    public ExamResetRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }
}
