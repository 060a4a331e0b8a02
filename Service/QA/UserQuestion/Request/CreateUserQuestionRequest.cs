/*
 * One request type serves create, update and delete. Create ignores UserQuestionId; update and
 * delete use it to find the question.
 */
using Framework.Base;

namespace Service.QA.UserQuestion.Request;

public class CreateUserQuestionRequest : BaseServiceRequest
{
    public CreateUserQuestionRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string QuestionText { get; set; }
    public int? UserQuestionId { get; set; }
}
