/*
 * Contract reading the entities from a named queue using the given connection settings.
 */
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Queuing
{
    public interface IQueueConsumer<TEntity>
    {
        List<TEntity> BasicConsume(string queueName,RabitMQConnectionViewModel queueConnection);
    }
}
