/*
 * Repository contract for int-keyed NotificationReciever models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Notification.NotificationReciever;

public interface INotificationRecieverRepository : IGenericRepository<Model.Notification.NotificationReciever, int>
{
}
