using Framework.Base;

namespace Service.QA.UserQuestion.Response;

public class CreateUserQuestionResponse : BaseResponse
{
    public int UserQuestionId { get; set; }
}
