/*
 * Reads messages of type TEntity from named RabbitMQ queues. Receive connects through the
 * application's settings and takes at most one message, returning it or null. BasicConsume uses a
 * connection model passed in by the caller, reads JSON messages and returns as many as the queue
 * held when it was declared. Each call opens and disposes its own connection and channel, so no
 * state is shared between calls.
 */
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System.Collections.Generic;
using System.Text;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Queuing
{
    public class QueueConsumer<TEntity> : IQueueConsumer<TEntity> where TEntity : class
    {
        public TEntity Receive(string queueName)
        {
            // The broker is the one the application's settings name.
            using (var connection = RabitMQConnection.GetConnection(QueuingHelper.GetRabitMQConnectionModel()))
            using (var channel = connection.CreateModel())
            {
                // A declare must match the flags of an existing queue, or the broker closes the
                // channel: durable, as Enqueue declares it.
                channel.QueueDeclare(queueName, true, false, false, null);
                var consumer = new EventingBasicConsumer(channel);
                // With autoAck true, the broker counts the message as acknowledged on delivery, so
                // it is removed from the queue even if conversion below throws.
                BasicGetResult msResult = channel.BasicGet(queueName,true);
                if (msResult != null)
                {
                    var messageCount = msResult.MessageCount;
                    var obj = msResult.Body.FromByteArray<TEntity>();
                    return obj;
                }
            }

            // Reached when the queue is empty; because TEntity is a class, this returns null.
            return default(TEntity);
        }
        public List<TEntity> BasicConsume(string queueName, RabitMQConnectionViewModel queueConnection)
        {
            List<TEntity> list = new List<TEntity>();
            using (var connection = RabitMQConnection.GetConnection(queueConnection))
            using (var model = connection.CreateModel())
            {
                // The returned QueueDeclareOk carries the number of messages ready at this moment,
                // and that number bounds the loop below.
                QueueDeclareOk queue = model.QueueDeclare(queue: queueName,
                                     durable: true,
                                     exclusive: false,
                                     autoDelete: false,
                                     arguments: null);

                var consumer = new QueueingBasicConsumer(model);

                // With autoAck true, every delivery is acknowledged as it is sent to this
                // consumer.
                model.BasicConsume(queue: queueName,
                                     autoAck: true,
                                     consumer: consumer);

                // The count is a snapshot taken at declare time, and each Dequeue waits until a
                // delivery arrives. For example, a declared count of 3 reads exactly three
                // messages.
                for (int i = 0; i < queue.MessageCount; i++)
                {
                    var item = consumer.Queue.Dequeue();
                    var body = item.Body;
                    // Each body is treated as UTF-8 JSON and deserialized into a TEntity.
                    string msg = Encoding.UTF8.GetString(body);
                    TEntity entity = JsonConvert.DeserializeObject<TEntity>(msg);
                    list.Add(entity);
                }
            }
            return list;
        }
    }
}
