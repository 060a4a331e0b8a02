/*
 * Contract for notifications scoped by branch and user: requests add them, and reads return single
 * items, mark them read, or page through them filtered by notification type.
 */
using Caldabex.LMS.Framework.Notification.Enum;
using Caldabex.LMS.Framework.Notification.MessagingModel;

namespace Caldabex.LMS.Framework.Notification
{
    public interface INotificationManager
    {
        void Add(AddNotificationRequest Request);
        GetNotificationInfoResponse GetNotificationInfo(int BranchId, int NotificationId, int UserId, bool IsRead = true);
        void UpdateIsRead(int BranchId, int? NotificationId, int UserId);
        FetchNotificationResponse FetchNotification(ENotificationType NotificationType, int BranchId, int UserId, int PageSize, int PageNumber);
    }
}
