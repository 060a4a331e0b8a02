using System;

namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class GetNotificationInfoResponse
    {
        public int NotificationId { get; set; }
        public string Template { get; set; }
        public int OperationTypeId { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreateDateTime { get; set; }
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
