/*
 * Message that NotificationManager.Add puts on the "Notification" queue. The constructor copies
 * the request's ids, receivers, notification type and system type. It also copies JsonParams,
 * which the request has already renumbered and serialized.
 */
using System;
using System.Collections.Generic;
using Caldabex.LMS.Framework.Notification.Enum;

namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class QueueRequest
    {
        public QueueRequest(int branchId, int senderUserId, int? presentedLessonId
            , List<int> reciveUserIds, ENotificationType notificationType, int operationId, ESystemType systemType, string jsonParams)
        {
            SenderUserId = senderUserId;
            PresentedLessonId = presentedLessonId;
            ReciveUserIds = reciveUserIds;
            NotificationType = notificationType;
            OperationId = operationId;
            SystemType = systemType;
            JsonParams = jsonParams;
            BranchId = branchId;
        }
        public int BranchId { get; set; }
        public int SenderUserId { get; set; }
        public int? PresentedLessonId { get; set; }
        public List<int> ReciveUserIds { get; set; }
        public ENotificationType NotificationType { get; set; }
        public int OperationId { get; set; }
        public ESystemType SystemType { get; set; }
        public string JsonParams { get; set; }
        /// <summary>
        /// Not set by the constructor; it takes the local time at the moment the object is created,
        /// before it is queued.
        /// </summary>
        public DateTime CreateDateTime { get; set; } = DateTime.Now;
    }
}
