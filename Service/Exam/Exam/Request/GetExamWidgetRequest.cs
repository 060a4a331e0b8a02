/*
 * Asks for the signed-in user's open exams; it carries only the base request.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetExamWidgetRequest : BaseServiceRequest
{
    public GetExamWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
