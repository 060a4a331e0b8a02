using Data.QA.UserQuestion.Dto;
using Framework.Base;

namespace Service.QA.UserQuestion.Response;

public class GetUserQuestionListResponse : BaseResponse
{
    public List<UserQuestionDto> Items { get; set; }
}
