/*
 * Contract for writing to and managing named queues. Some members take a
 * RabitMQConnectionViewModel for connection settings, and others act without one, including the
 * parameterless connection test.
 */
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Queuing
{
    public interface IQueueProducer<TEntity>
    {
        void Enqueue(string queueName,TEntity entity, RabitMQConnectionViewModel conection);
        void Dequeue(string queueName,TEntity entity);
        void Clear(string Key, RabitMQConnectionViewModel conection);
        void Contains(string queueName,TEntity entity);
        void ExecuteCommand(RabbitmqExcuteCommand ExcuteCommand, RabitMQConnectionViewModel conection);
        bool TestConnection();
    }
}
