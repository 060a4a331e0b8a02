/*
 * Input for NotificationManager.Add. The constructor sets the branch, sender, operation and
 * notification type, while receivers, an optional presented lesson and positional template
 * arguments are set afterwards. SystemType defaults to Vianna.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Caldabex.LMS.Framework.Notification.Enum;

namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class AddNotificationRequest
    {
        public AddNotificationRequest(int branchId, int senderUserId, ENotificationType notificationType, int operationId)
        {
            NotificationType = notificationType;
            OperationId = operationId;
            SenderUserId = senderUserId;
            BranchId = branchId;
        }

        public int BranchId { get; set; }
        public int SenderUserId { get; set; }
        public int OperationId { get; set; }
        public int? PresentedLessonId { get; set; }
        public List<int> ReciveUserIds { get; set; }
        public ENotificationType NotificationType { get; set; } = ENotificationType.Student;
        public ESystemType SystemType { get; set; } = ESystemType.Vianna;
        public List<OrderParamModel> Params { get; set; } = new List<OrderParamModel>();
        /// <summary>
        /// Returns null when there are no Params. Otherwise it overwrites each OrderNumber with its
        /// 1-based position and serializes the list, so three params become orders 1, 2 and 3 and
        /// fill {1}, {2} and {3} of the operation template. Each read renumbers the list in place.
        /// </summary>
        public string JsonParams
        {
            get
            {
                if (!Params.Any()) { return null; }
                for (int i = 0; i < Params.Count; i++)
                {
                    Params[i].OrderNumber = i + 1;
                }
                return JsonConvert.SerializeObject(Params);
            }
        }
    }
}
