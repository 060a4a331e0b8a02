using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;

namespace Service.VirtualClass.Meeting.Response;

public class FetchCurrentMeetingListResponse : BaseResponse
{
    public List<FetchCurrentMeetingListItemDto> Items { get; set; }
}
