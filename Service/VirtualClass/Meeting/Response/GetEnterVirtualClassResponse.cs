using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;

namespace Service.VirtualClass.Meeting.Response;

public class GetEnterVirtualClassResponse : BaseResponse
{
    /// <summary>
    /// The meeting and its session; null unless it may be entered.
    /// </summary>
    public EnterVirtualClassDto VirtualClass { get; set; }

    /// <summary>
    /// The meeting's link on the Adobe Connect server, signing the user in.
    /// </summary>
    public string VirtualClassUrl { get; set; }
}
