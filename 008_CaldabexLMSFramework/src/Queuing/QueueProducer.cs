/*
 * Publishes TEntity values as JSON to named RabbitMQ queues through the default exchange. Enqueue
 * keeps one lazily opened connection, channel and properties object in static fields and logs
 * failures to a file instead of throwing. ExecuteCommand opens a fresh connection on each call and
 * publishes to a fixed queue named Command. TestConnection only checks that a connection built
 * from the application settings can be opened.
 */
using Newtonsoft.Json;
using RabbitMQ.Client;
using System;
using System.Text;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Queuing
{
    public class QueueProducer<TEntity> : IQueueProducer<TEntity> where TEntity : class
    {
        /// <summary>
        /// Static fields in a generic class exist once per closed type, so producers of different
        /// TEntity hold separate connections, while all instances with the same TEntity share one.
        /// </summary>
        private static IConnection connection;
        private static IModel channel;
        private static IBasicProperties basicProperties;
        public void Enqueue(string queueName, TEntity entity,RabitMQConnectionViewModel conection)
        {
            // Captured once at the start of the call. Its year and month are joined without
            // padding to form the last WriteToFileHelper argument, so month 3 adds a single digit
            // 3 and month 11 adds 11.
            DateTime DateTime = DateTime.Now;
            try
            {
                // The connection and channel are created on the first call only, and the queue is
                // declared on every call. Later calls reuse them and ignore their conection argument.
                if (connection == null)
                {
                    connection = RabitMQConnection.GetConnection(conection);
                    channel = connection.CreateModel();
                   
                    // These handlers capture the DateTime of the call that created the connection,
                    // so the log argument they pass stays at that call's year and month for as
                    // long as the connection lives.
                    connection.CallbackException += (_, args) =>
                    {
                        WriteToFileHelper LogFile = new WriteToFileHelper(args.Exception.Message, @"sandbox/logs", $"{DateTime.Year}{DateTime.Month}");
                        LogFile.LogToFile();
                    };
                    channel.CallbackException += (_, args) =>
                    {
                        WriteToFileHelper LogFile = new WriteToFileHelper(args.Exception.Message, @"sandbox/logs", $"{DateTime.Year}{DateTime.Month}");
                        LogFile.LogToFile();
                    };
                    // One properties object is shared by every publish. Persistent messages in the
                    // durable queue declared below are meant to survive a broker restart.
                    basicProperties = channel.CreateBasicProperties();
                    basicProperties.Persistent = true;
                }
                if (connection != null)
                {
                    channel.QueueDeclare(queue: queueName,
                                        durable: true,
                                        exclusive: false,
                                        autoDelete: false,
                                        arguments: null);

                    // An empty exchange name selects the broker's default exchange, which routes
                    // by queue name, so a routing key of queueName delivers to the queue just
                    // declared.
                    channel.BasicPublish(exchange: "",
                                         routingKey: queueName,
                                    basicProperties: basicProperties,
                                         body: Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(entity)));
                }
            }
            catch (Exception ex)
            {
                // basicProperties is assigned last during setup, so null here means setup failed
                // after the connection opened. The half-built connection is then dropped so the
                // next call builds a new one. Failures after setup, such as a publish error, keep
                // the shared connection.
                if (connection != null && basicProperties == null)
                {
                    try { connection.Dispose(); } catch { }
                    connection = null;
                    channel = null;
                }
                // The exception is only logged, so the caller is not told that the message was not
                // sent.
                WriteToFileHelper LogFile = new WriteToFileHelper(ex.Message, @"sandbox/logs", $"{DateTime.Year}{DateTime.Month}");
                LogFile.LogToFile();
                
            }
        }
        public void Dequeue(string queueName, TEntity entity) { }

        public void ExecuteCommand(RabbitmqExcuteCommand ExcuteCommand, RabitMQConnectionViewModel conection)
        {
            // The bytes from JsonHelper.Serialize are decoded as UTF-8 here and encoded back to
            // UTF-8 below to form the body.
            string messag = Encoding.UTF8.GetString(JsonHelper.Serialize(ExcuteCommand));
            using (var connection = RabitMQConnection.GetConnection(conection))
            using (var model = connection.CreateModel())
            {
                // The queue is declared with the same flags Enqueue uses, because the broker
                // refuses a redeclare whose flags differ.
                model.QueueDeclare(queue: "Command",
                    durable: true,
                    exclusive: false,
                    autoDelete: false,
                    arguments: null);

                var serializedMsg = JsonConvert.SerializeObject(messag);
                var body = Encoding.UTF8.GetBytes(messag);

                // Unlike Enqueue, a properties object is created on each call, on this call's own
                // channel.
                IBasicProperties properties = model.CreateBasicProperties();
                properties.Persistent = true;

                model.BasicPublish(exchange: "",
                                         routingKey: "Command",
                                     basicProperties: properties,
                                         body: body);
            }
        }
        public void Clear(string Key, RabitMQConnectionViewModel conection) { }
        public bool TestConnection()
        {
            try
            {
                // This tests the broker named in the application settings, not the one a caller
                // passes to Enqueue. Any exception from opening or closing yields false, and the
                // using block disposes the connection either way.
                using (var connection = RabitMQConnection.GetConnection(QueuingHelper.GetRabitMQConnectionModel()))
                {
                    connection.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public void Contains(string queueName, TEntity entity) { }
    }
}
