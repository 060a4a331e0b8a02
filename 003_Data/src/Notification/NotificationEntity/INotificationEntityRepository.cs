/*
 * Repository contract for int-keyed NotificationEntity models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Notification.NotificationEntity;

public interface INotificationEntityRepository : IGenericRepository<Model.Notification.NotificationEntity, int>
{
}
