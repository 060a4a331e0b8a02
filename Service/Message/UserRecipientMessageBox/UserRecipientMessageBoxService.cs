/*
 * Serves the recipient side of messaging: counts and lists the user's unread received messages,
 * pages the archived and received boxes through the shared Box helper, and sends messages. The
 * unread queries pass BranchId and the current user to the recipient box repository. Sending first
 * resolves the recipients. It then writes the message once, followed by the sender's copy, the
 * recipient copies and the attachment links, all with one timestamp and the new message id.
 */
using Data.Message.UserRecipientMessageBox.Dtos;
using Data.UnitOfWork;
using Framework.Enums;
using Model.Message;
using Service.Message.UserRecipientMessageBox.Request;
using Service.Message.UserRecipientMessageBox.Response;

namespace Service.Message.UserRecipientMessageBox;

public class UserRecipientMessageBoxService : MessageBoxService, IUserRecipientMessageBoxService
{
    public UserRecipientMessageBoxService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetUnReadMessageCountResponse GetUnReadMessageCount(GetUnReadMessageCountRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        UnReadMessageCount = UnitOfWork.UserRecipientMessageBoxRepository.UserUnReadMessageCount(request.BranchId, request.CurrentUser.UserId)
    };

    public ListResponse<GetUnReadMessageItemDto> GetUnReadMessage(GetUnReadMessageRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.UserRecipientMessageBoxRepository.GetUnReadMessage(request.BranchId, request.CurrentUser.UserId, request.Take)
    };

    public GetUserMessageResponse GetUserArchivedMessage(GetUserArchivedMessageRequest request) =>
        Box(request, UnitOfWork.UserRecipientMessageBoxRepository.GetUserArchivedMessage);

    public GetUserMessageResponse GetUserReceiveMessage(GetUserReceiveMessageRequest request) =>
        Box(request, UnitOfWork.UserRecipientMessageBoxRepository.GetUserReceiveMessage);

    public RowResponse SendMessage(SendMessageRequest request)
    {
        var senderId = request.CurrentUser.UserId;
        // A presented-lesson message goes to the users the role repository lists for that lesson.
        // Any other message goes to RecipientUserId, but only if that user has access to the
        // branch; otherwise it goes to no one. The sender is then removed and duplicates are
        // dropped, so a sender who is also a lesson user gets no received copy, and a user listed
        // twice gets one.
        var recipients = (request.EntityType == (int)EEntityType.PresentedLesson
                ? UnitOfWork.UserRoleRepository.GetUserListByEntityTypeAndEntityId(EEntityType.PresentedLesson, request.EntityId).Select(a => a.UserId)
                : request.RecipientUserId is int recipientId && UnitOfWork.UserBranchRepository.HasAccessUserToBranch(recipientId, request.BranchId)
                    ? new[] { recipientId }
                    : Enumerable.Empty<int>())
            .Where(a => a != senderId).Distinct().ToList();
        // When no one is left, for example a user messaging only himself, the result is
        // RecordNotFound before anything is written.
        if (!recipients.Any())
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        var now = DateTime.Now;
        var messageId = UnitOfWork.MessageRepository.Add(new Model.Message.Message
        {
            Subject = request.Subject,
            Body = request.Body,
            ParentId = request.ParentId,
            EntityType = request.EntityType,
            EntityId = request.EntityId,
            CreateDateTime = now
        }).GetValueOrDefault();
        UnitOfWork.UserSenderMessageBoxRepository.Add(new Model.Message.UserSenderMessageBox { UserId = senderId, MessageId = messageId, IsRead = true, CreateDateTime = now });
        UnitOfWork.UserRecipientMessageBoxRepository.Add(recipients.Select(a => new Model.Message.UserRecipientMessageBox
            { UserId = a, MessageId = messageId, CreateDateTime = now }).ToList());
        // A null attachment list means no attachments, and a file id sent twice is linked once.
        UnitOfWork.MessageAttachmentFileRepository.Add((request.AttachmentFileIds ?? new List<int>()).Distinct()
            .Select(a => new MessageAttachmentFile { MessageId = messageId, AttachmentFileId = a }).ToList());
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = messageId };
    }
}
