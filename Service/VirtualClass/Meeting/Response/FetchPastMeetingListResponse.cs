using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;

namespace Service.VirtualClass.Meeting.Response;

public class FetchPastMeetingListResponse : BaseResponse
{
    public List<FetchPastMeetingListItemDto> Items { get; set; }
}
