using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;

namespace Service.VirtualClass.Meeting.Response;

public class GetMeetingWidgetResponse : BaseResponse
{
    public List<MeetingWidgetItemDto> Items { get; set; }
}
