using Data.Message.Message.Dtos;
using Framework.Base;

namespace Service.Message.Message.Response;

public class GetMessageDetailResponse : BaseResponse
{
    /// <summary>
    /// The message and its replies, oldest first.
    /// </summary>
    public List<GetReplayMessageItem> Items { get; set; }
    public List<Model.Message.MessageAttachmentFile> Attachments { get; set; }
}
