/*
 * Works on a user's copies of a message: a row in the recipient box for messages received and one
 * in the sender box for messages sent. Every box query is scoped to the signed-in user through
 * UsersCopy and UsersCopyOf. Each method answers RecordNotFound before any change when the user
 * has nothing matching, and only then updates flags through the repositories.
 */
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.Message.Message.Request;
using Service.Message.Message.Response;

namespace Service.Message.Message;

public class MessageService : BaseService, IMessageService
{
    /// <summary>
    /// The user's copy of the message in a box (parameters @MessageId, @UserId).
    /// </summary>
    private const string UsersCopy = "where MessageId=@MessageId and UserId=@UserId and IsDeleted=0";

    public MessageService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetMessageDetailResponse GetMessageDetail(GetMessageDetailRequest request)
    {
        // The message and its replies as the user can see them; an empty result counts as not
        // found, before anything is marked read.
        var items = UnitOfWork.MessageRepository.GetReplayMessage(request.CurrentUser.UserId, request.MessageId);
        if (!items.Any())
            return new GetMessageDetailResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        // The cast goes by numeric value, so each EMessageType selects the EMessageCategory with
        // the same number.
        UnitOfWork.MessageRepository.IsReadMessage(request.CurrentUser.UserId, request.MessageId, true, (EMessageCategory)request.MessageType);
        return new GetMessageDetailResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = items,
            Attachments = UnitOfWork.MessageAttachmentFileRepository
                .GetList("where MessageId in @MessageIds", new { MessageIds = items.Select(a => a.MessageId).ToList() }).ToList()
        };
    }

    public BaseResponse DeleteMessage(DeleteMessageRequest request)
    {
        // The same parameters query both boxes; a user may hold copies in each, and every one
        // found is flagged.
        var copy = UsersCopyOf(request);
        var received = UnitOfWork.UserRecipientMessageBoxRepository.GetList(UsersCopy, copy).ToList();
        var sent = UnitOfWork.UserSenderMessageBoxRepository.GetList(UsersCopy, copy).ToList();
        // Not found only when neither box holds a live copy.
        if (!received.Any() && !sent.Any())
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        foreach (var box in received)
        {
            // Rows are kept and flagged; since UsersCopy skips IsDeleted rows, a deleted copy no
            // longer counts as found by later calls.
            box.IsDeleted = true;
            box.UpdateDateTime = DateTime.Now;
            UnitOfWork.UserRecipientMessageBoxRepository.Update(box);
        }
        foreach (var box in sent)
        {
            box.IsDeleted = true;
            box.UpdateDateTime = DateTime.Now;
            UnitOfWork.UserSenderMessageBoxRepository.Update(box);
        }
        return new BaseResponse(GenerateMessageResponse(request));
    }

    public BaseResponse MessageArchive(MessageArchiveRequest request)
    {
        // Only a received copy can be archived; a message the user only sent gives RecordNotFound.
        if (!UnitOfWork.UserRecipientMessageBoxRepository.Exist(UsersCopy, UsersCopyOf(request)))
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        UnitOfWork.MessageRepository.ArchiveMessage(request.CurrentUser.UserId, request.MessageId, true);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    public BaseResponse UpdateIsReadMessage(UpdateIsReadMessageRequest request)
    {
        // Checks the box the category names: Sent checks the sender box, any other category the
        // recipient box.
        if (!(request.MessageCategory == EMessageCategory.Sent
                ? UnitOfWork.UserSenderMessageBoxRepository.Exist(UsersCopy, UsersCopyOf(request))
                : UnitOfWork.UserRecipientMessageBoxRepository.Exist(UsersCopy, UsersCopyOf(request))))
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        UnitOfWork.MessageRepository.IsReadMessage(request.CurrentUser.UserId, request.MessageId, request.IsRead, request.MessageCategory);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    private static object UsersCopyOf(MessageRequest request) => new { request.MessageId, request.CurrentUser.UserId };
}
