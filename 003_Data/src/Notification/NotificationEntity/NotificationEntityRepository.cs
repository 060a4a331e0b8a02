/*
 * Implements INotificationEntityRepository wholly through the inherited GenericRepository, adding
 * no members.
 */
using Data.Repository;

namespace Data.Notification.NotificationEntity;

public class NotificationEntityRepository : GenericRepository<Model.Notification.NotificationEntity, int>, INotificationEntityRepository
{
}
