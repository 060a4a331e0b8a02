/*
 * Entity for the Notification.Notification table, holding one stored notification for a UserId in
 * a BranchId. Its OperationId selects the template, JsonParams holds the template arguments, and
 * UpdateIsRead sets IsRead.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Caldabex.LMS.Framework.Notification.Model
{
    [Table("Notification", Schema = "Notification")]
    public class Notification
    {
        [Key]
        public int NotificationId { get; set; }
        public int BranchId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// FetchNotification compares this with the integer value of ENotificationType.
        /// </summary>
        public int NotificationTypeId { get; set; }
        public int OperationId { get; set; }
        public string JsonParams { get; set; }
        public int SystemTypeId { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
}
