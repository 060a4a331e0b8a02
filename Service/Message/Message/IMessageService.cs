using Framework.Base;
using Service.Message.Message.Request;
using Service.Message.Message.Response;

namespace Service.Message.Message;

public interface IMessageService
{
    /// <summary>
    /// A message the user sent or received, with its replies and attachments; his copy in the box he opens it
    /// from is marked read.
    /// </summary>
    GetMessageDetailResponse GetMessageDetail(GetMessageDetailRequest request);

    /// <summary>
    /// Deletes the message from the user's boxes (his copies are flagged deleted).
    /// </summary>
    BaseResponse DeleteMessage(DeleteMessageRequest request);

    /// <summary>
    /// Moves a received message to the user's archive.
    /// </summary>
    BaseResponse MessageArchive(MessageArchiveRequest request);

    BaseResponse UpdateIsReadMessage(UpdateIsReadMessageRequest request);
}
