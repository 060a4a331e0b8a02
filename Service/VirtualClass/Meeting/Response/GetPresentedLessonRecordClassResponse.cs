using Framework.Base;
using Service.VirtualClass.Meeting.Dtos;

namespace Service.VirtualClass.Meeting.Response;

public class GetPresentedLessonRecordClassResponse : BaseResponse
{
    public List<RecordedMeetingDto> Items { get; set; }
}
