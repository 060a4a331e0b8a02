/*
 * Entity for the Notification.Operation table. Template holds text with {n} placeholders and
 * |link-N| markers, which GeneratTemplate fills.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Caldabex.LMS.Framework.Notification.Model
{
    [Table("Operation", Schema = "Notification")]
    public class Operation
    {
        [Key]
        public int OperationId { get; set; }
        public string Template { get; set; }
        public int OperationTypeId { get; set; }
        public int LanguageId { get; set; }
        public int SystemTypeId { get; set; }

    }
}
