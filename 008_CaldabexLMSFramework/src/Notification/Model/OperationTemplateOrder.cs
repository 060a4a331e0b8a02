/*
 * Entity for Notification.OperationTemplateOrder. For one OperationId and OrderNumber it names the
 * entity type whose table FetchValue queries, the columns to filter by and to show, and a fallback
 * DefaultValue.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Caldabex.LMS.Framework.Notification.Model
{
    [Table("OperationTemplateOrder", Schema = "Notification")]
    public class OperationTemplateOrder
    {
        [Key]
        public int OperationTemplateOrderId { get; set; }
        public int OperationId { get; set; }
        public int OrderNumber { get; set; }
        public int EntityTypeId { get; set; }
        public string FilterByColumnName { get; set; }
        public string ShowByColumnName { get; set; }
        public string DefaultValue { get; set; }
    }
}
