/*
 * Repository contract for int-keyed Notification models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Notification.Notification;

public interface INotificationRepository : IGenericRepository<Model.Notification.Notification, int>
{
}
