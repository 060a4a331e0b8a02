/*
 * Implements INotificationRecieverRepository wholly through the inherited GenericRepository,
 * adding no members.
 */
using Data.Repository;

namespace Data.Notification.NotificationReciever;

public class NotificationRecieverRepository : GenericRepository<Model.Notification.NotificationReciever, int>, INotificationRecieverRepository
{
}
