using Data.Practice.PracticeAnswer.Dto;
using Framework.Base;

namespace Service.Practice.PracticeAnswer.Response;

public class GetElectedPracticeAnswerResponse : BaseResponse
{
    public List<GetElectedPracticeAnswerItemDto> Items { get; set; }
}
