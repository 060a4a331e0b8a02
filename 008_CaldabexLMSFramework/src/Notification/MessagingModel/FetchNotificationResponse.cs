/*
 * Shapes a page of notifications for a user. FetchNotification fills the counts and maps each
 * queried row, a FetchNotificationItemDataModel, into a FetchNotificationItem. The item's Template
 * is rendered from the row's raw template and JsonParams, and the item does not carry JsonParams
 * itself.
 */
using System;
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Notification.MessagingModel
{
    public class FetchNotificationResponse
    {
        public FetchNotificationResponse()
        {
            // Items starts as an empty list rather than null.
            Items = new List<FetchNotificationItem>();
        }
        public List<FetchNotificationItem> Items { get; set; }
        public int PageNumber { get; set; }
        public int TotalCount { get; set; }
        /// <summary>
        /// Stays 0 when TotalCount is 0.
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// Counts unread notifications over all pages, not only this one.
        /// </summary>
        public int UnReadCount { get; set; }
        /// <summary>
        /// The caller's result message (the Api puts its BaseMessage here).
        /// </summary>
        public object MessageResponse { get; set; }
    }
    public class FetchNotificationItem
    {
        public int NotificationId { get; set; }
        public string Template { get; set; }
        public int OperationTypeId { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
    public class FetchNotificationItemDataModel
    {
        public int NotificationId { get; set; }
        public string Template { get; set; }
        public string JsonParams { get; set; }
        public int OperationId { get; set; }
        public int OperationTypeId { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreateDateTime { get; set; }
    }
}
