using Framework.Base;

namespace Service.Log.ActivityLog.Response;

public class GetUserLastSessionListResponse : BaseResponse
{
    public List<Model.Log.ActivityLog> Items { get; set; }
}
