using Data.LMS.PresentedLesson.Dto;
using Framework.Base;

namespace Service.Membership.User.Response;

public class GetUserEducationStatisticsResponse : BaseResponse
{
    public List<GetUserEducationStatisticsDto> Items { get; set; }
}
