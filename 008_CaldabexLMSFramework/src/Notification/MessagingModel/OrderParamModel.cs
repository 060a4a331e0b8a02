/*
 * One positional template argument; OrderNumber picks the {n} placeholder it fills.
 */
using Caldabex.LMS.Framework.Notification.Enum;

namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class OrderParamModel
    {
        public int OrderNumber { get; set; }
        public object Value { get; set; }
    }
}
