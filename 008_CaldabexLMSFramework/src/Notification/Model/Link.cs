/*
 * Entity for the Notification.Link table; GenerateLink loads one row by LinkId for each |link-N|
 * marker and fills the {key} placeholders of its LinkTemplate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Caldabex.LMS.Framework.Notification.Model
{
    [Table("Link", Schema = "Notification")]
    public class Link
    {
        [Key]
        public int LinkId { get; set; }
        public string LinkTemplate { get; set; }
        public string Description { get; set; }
    }
}
