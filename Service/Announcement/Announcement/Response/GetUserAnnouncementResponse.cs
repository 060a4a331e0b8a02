using Framework.Base;

namespace Service.Announcement.Announcement.Response;

public class GetUserAnnouncementResponse : BaseResponse
{
    public List<Model.Announcement.Announcement> Items { get; set; }
}
