using Data.Membership.User.Dtos;
using Framework.Base;

namespace Service.Membership.User.Response;

public class GetTeacherListResponse : BaseResponse
{
    public List<GetTeacherListDto> Items { get; set; }
}
