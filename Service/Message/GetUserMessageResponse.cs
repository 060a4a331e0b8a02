using Data.Message.Message.Dtos;
using Framework.Base;

namespace Service.Message;

/// <summary>
/// One page of a message box, newest first, and the number of messages in the box.
/// </summary>
public class GetUserMessageResponse : BaseResponse
{
    public List<GetUserMessageItem> Items { get; set; }
    public int TotalCount { get; set; }
}
