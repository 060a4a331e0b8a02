using Framework.Base;
using Service.Membership.User.Dto;

namespace Service.Membership.User.Response;

public class GetUserListResponse : BaseResponse
{
    public List<UserListItemDto> Items { get; set; }
}
