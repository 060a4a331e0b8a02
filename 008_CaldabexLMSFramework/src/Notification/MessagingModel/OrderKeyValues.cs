/*
 * Key/value pair gathered while rendering a template, used to fill link placeholders.
 */
namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class OrderKeyValues
    {
        public string Key { get; set; }
        public object Value { get; set; }
    }
}
