/*
 * Result of GetNotificationInfo for a single notification, with its rendered Template and a
 * MessageResponse for the caller; NotificationInfo carries the same fields without
 * MessageResponse.
 */
using System;

namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class GetNotificationInfoResponse
    {
        public int NotificationId { get; set; }
        /// <summary>
        /// Null when the notification's Operation row is missing.
        /// </summary>
        public string Template { get; set; }
        public int OperationTypeId { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreateDateTime { get; set; }
        /// <summary>
        /// The caller's result message (the Api puts its BaseMessage here).
        /// </summary>
        public object MessageResponse { get; set; }
    }
    public class NotificationInfo
    {
        public int NotificationId { get; set; }
        public string Template { get; set; }
        public int OperationTypeId { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
}
