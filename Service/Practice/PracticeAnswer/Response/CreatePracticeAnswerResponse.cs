using Framework.Base;

namespace Service.Practice.PracticeAnswer.Response;

public class CreatePracticeAnswerResponse : BaseResponse
{
    public int PracticeAnswerId { get; set; }
}
