/*
 * Maps Log.Template, which ActivityLog and OrderTemplate reference by TemplateId. It has a
 * required title and an optional TemplateFormat, each up to 1000 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Log.Model
{
    [Table("Template", Schema = "Log")]
    public class Template
    {
        [Key]
        public int TemplateId { get; set; }
        [Required]
        [MaxLength(1000)]
        public string Title { get; set; }
        [MaxLength(1000)]
        public string TemplateFormat { get; set; }

    }
}
