/*
 * Implements INotificationRepository wholly through the inherited GenericRepository, adding no
 * members.
 */
using Data.Repository;

namespace Data.Notification.Notification;

public class NotificationRepository : GenericRepository<Model.Notification.Notification, int>, INotificationRepository
{
}
