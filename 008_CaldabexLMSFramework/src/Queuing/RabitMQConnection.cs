/*
 * Builds a RabbitMQ connection from a connection model's host, port and credentials. An exception
 * is thrown if Port cannot be converted to an int or if the broker cannot be reached. The caller
 * owns and disposes the returned connection.
 */
using RabbitMQ.Client;

namespace Caldabex.LMS.Framework.Queuing
{
    public class RabitMQConnection
    {
        public static RabbitMQ.Client.IConnection GetConnection(RabitMQConnectionViewModel connection)
        {
            var factory = new ConnectionFactory()
            {
                 HostName = connection.HostName,
                 Port = System.Convert.ToInt32(connection.Port),
                 UserName = connection.UserName,
                 Password = connection.Password
            };

            var conn = factory.CreateConnection();
            return conn;
        }
    }
}
