namespace Caldabex.LMS.Framework.Queuing
{
    /// <summary>
    /// Broker settings as read from configuration; Port stays text until the connection is made.
    /// </summary>
    public class RabitMQConnectionViewModel
    {
        public string HostName { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
