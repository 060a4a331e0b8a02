/*
 * Exposes HTTP endpoints under /api/Message for a user's message boxes: counting and previewing
 * unread messages, sending, listing sent, received and archived pages, and opening, deleting,
 * archiving or marking a message read. Most actions follow one order: a HasAccess check that
 * returns AccessDenyResult before any service is touched, then a fresh service request built from
 * BaseRequest, then the service result wrapped by BaseResult. Unread counts, previews, sends and
 * the received and archived lists go to the recipient box service, the sent list goes to the
 * sender box service, and single-message actions go to the message service. The two unread
 * endpoints run with no access check.
 */
using Api.Controllers;
using Framework.Core;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Message.Message;
using Service.Message.Message.Request;
using Service.Message.UserRecipientMessageBox;
using Service.Message.UserRecipientMessageBox.Request;
using Service.Message.UserSenderMessageBox;
using Service.Message.UserSenderMessageBox.Request;
using Service.Share;
using Service.Share.Dto;

namespace Api.Areas.Message
{
    [Route("/api/[Controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class MessageController : BaseApi
    {
        private readonly IMessageService _messageService;
        private readonly IUserRecipientMessageBoxService _userRecipientMessageBoxService;
        private readonly IUserSenderMessageBoxService _userSenderMessageBoxService;

        /// <summary>
        /// The three services arrive through constructor injection and are only stored here; every
        /// action reads them and none is reassigned.
        /// </summary>
        public MessageController(IUserRecipientMessageBoxService userRecipientMessageBoxService,
            IUserSenderMessageBoxService userSenderMessageBoxService,
            IMessageService messageService)
        {
            _userRecipientMessageBoxService = userRecipientMessageBoxService;
            _userSenderMessageBoxService = userSenderMessageBoxService;
            _messageService = messageService;
        }

        [HttpGet("GetUnReadMessageCount")]
        public IActionResult GetUnReadMessageCount()
        {
            var result = _userRecipientMessageBoxService.GetUnReadMessageCount(new GetUnReadMessageCountRequest(BaseRequest));
            return BaseResult(result);
        }


        /// <summary>
        /// take defaults to 3 when the query string omits it and is passed to the service
        /// unchanged, so a request with no parameters asks for three unread messages.
        /// </summary>
        [HttpGet("GetUnReadMessage")]
        public IActionResult GetUnReadMessage(int take = 3)
        {
            var result = _userRecipientMessageBoxService.GetUnReadMessage(new GetUnReadMessageRequest(BaseRequest) {Take = take});
            return BaseResult(result);
        }

        [HttpPost("SendMessage")]
        public IActionResult SendMessage([FromBody] Service.Message.UserRecipientMessageBox.Request.SendMessageRequest request)
        {
            // A presented lesson also needs the extra operation checked here. The general send check
            // below still runs afterwards, so a presented lesson must pass both checks while other
            // types pass only the second.
            if (request.EntityType == (int)EEntityType.PresentedLesson && !HasAccess(request.EntityId, (EEntityType) request.EntityType, EOperation.ارسال_پيام_به_همه))
            {
                return AccessDenyResult();
            }

            if (!HasAccess(request.EntityId, (EEntityType)request.EntityType, EOperation.ارسال_پيام))
            {
                return AccessDenyResult();
            }
            // Only the listed fields are copied from the body into a request built from
            // BaseRequest, so the caller's context always comes from BaseRequest and any other
            // value in the posted body is dropped.
            var result = _userRecipientMessageBoxService.SendMessage(new Service.Message.UserRecipientMessageBox.Request.SendMessageRequest(BaseRequest)
            {
                EntityType = request.EntityType,
                EntityId = request.EntityId,
                RecipientUserId = request.RecipientUserId,
                AttachmentFileIds = request.AttachmentFileIds,
                ParentId = request.ParentId,
                Subject = request.Subject,
                Body = request.Body
            });
            return BaseResult(result);
        }

        /// <summary>
        /// Paging defaults are 30 items and page 1, and both reach the service unchecked; for
        /// example ?pageNumber=2 with the default size asks for items 31 to 60 if the service pages
        /// one-based.
        /// </summary>
        [HttpGet("FetchUserSenderMessage")]
        public IActionResult FetchUserSenderMessage(int pageSize = 30, int pageNumber = 1)
        {

            // This and the later list and message checks target the caller's current branch as a
            // Branch entity, not the message or entity involved, unlike SendMessage, which checks
            // the entity named in the body.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ليست_پيامهاي_خروجي))
            {
                return AccessDenyResult();
            }

            var result = _userSenderMessageBoxService.GetUserSenderMessage(new GetUserSenderMessageRequest(BaseRequest) {PageSize = pageSize, PageNumber = pageNumber});
            return BaseResult(result);
        }

        [HttpGet("FetchUserArchivedMessage")]
        public IActionResult FetchUserArchivedMessage(int pageSize = 30, int pageNumber = 1)
        {

            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ليست_پيامهاي_بايگاني_شده))
            {
                return AccessDenyResult();
            }

            var result = _userRecipientMessageBoxService.GetUserArchivedMessage(new GetUserArchivedMessageRequest(BaseRequest) {PageSize = pageSize, PageNumber = pageNumber});
            return BaseResult(result);
        }

        [HttpGet("FetchUserReceiveMessage")]
        public IActionResult FetchUserReceiveMessage(int pageSize = 30, int pageNumber = 1)
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ليست_پيامهاي_دريافتي))
            {
                return AccessDenyResult();
            }

            var result = _userRecipientMessageBoxService.GetUserReceiveMessage(new GetUserReceiveMessageRequest(BaseRequest) {PageSize = pageSize, PageNumber = pageNumber});
            return BaseResult(result);
        }

        [HttpGet("GetMessageDetail")]
        public IActionResult GetMessageDetail(int messageId, EMessageType messageType)
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.مشاهده_جزئيات_پيام))
            {
                return AccessDenyResult();
            }

            // messageType is bound from the query along with messageId and passed through as is;
            // the branch check above does not depend on either value.
            var result = _messageService.GetMessageDetail(new GetMessageDetailRequest(BaseRequest, messageId, messageType));
            return BaseResult(result);
        }

        [HttpPost("DeleteMessage")]
        public IActionResult DeleteMessage(DeleteMessageRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.حذف_پيام))
            {
                return AccessDenyResult();
            }
            // Only MessageId is read from the bound request; a new request is built around
            // BaseRequest so the service receives the caller's context.
            var result = _messageService.DeleteMessage(new DeleteMessageRequest(BaseRequest, request.MessageId));
            return BaseResult(result);
        }

        [HttpPost("MessageArchive")]
        public IActionResult MessageArchive(MessageArchiveRequest request)
        {
            // Archiving is gated by the same operation value as FetchUserArchivedMessage, so a
            // user allowed to list archived messages may also archive one.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.ليست_پيامهاي_بايگاني_شده))
            {
                return AccessDenyResult();
            }
            var result = _messageService.MessageArchive(new MessageArchiveRequest(BaseRequest, request.MessageId));
            return BaseResult(result);
        }

        [HttpPost("UpdateIsReadMessage")]
        public IActionResult UpdateIsReadMessage(UpdateIsReadMessageRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.وضعيت_خوانده_شده_بودن_را_تغيير_دهد))
            {
                return AccessDenyResult();
            }

            // The message id, category and read flag are passed through unchanged alongside
            // BaseRequest, so a single call can set a message to read or unread depending on
            // IsRead.
            var result = _messageService.UpdateIsReadMessage(new UpdateIsReadMessageRequest(BaseRequest, request.MessageId, request.MessageCategory, request.IsRead));

            return BaseResult(result);
        }
    }
}
