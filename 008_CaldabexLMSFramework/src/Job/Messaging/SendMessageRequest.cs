/*
 * Job payload for a message from MessageSenderUserId. It carries recipient user ids, a SendAll
 * flag, the related entity, an optional ParentId, and a MessageModel with subject, body and
 * attachment file ids.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.Helper;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public class SendMessageRequest : BaseJobRequest
    {
        /// <summary>
        /// Model is left null here and must be assigned by the caller. The recipient list starts
        /// empty.
        /// </summary>
        public SendMessageRequest(int BranchId, JobType JobType) : base(BranchId, JobType)
        {
            RecipientUserIds = new List<int>();
        }
        public MessageModel Model { get; set; }
        public int MessageSenderUserId { get; set; }
        public EntityType EntityType { get; set; }
        public int EntityId { get; set; }
        public List<int> RecipientUserIds { get; set; }
        public bool SendAll { get; set; }
        public int? ParentId { get; set; }
    }

    public class MessageModel
    {
        public MessageModel(string Body , string Subject)
        {
            // The attachment id list starts empty, so attachments can be added without a null
            // check.
            AttachmentFileIds = new List<int>();
            this.Body = Body;
            this.Subject = Subject;
        }


        /// <summary>
        /// AllowHtml lets MVC request validation accept markup in Body when it is bound from a
        /// request. SanitizeHtml is applied alongside it.
        /// </summary>
        [AllowHtml]
        [SanitizeHtml]
        public string Body { get; set; }

        public string Subject { get; set; }

        public List<int> AttachmentFileIds { get; set; }
    }
}
