/*
 * Maps Log.OrderTemplate. Each row ties a TemplateId and an OrderNumber to an EntityTypeId and to
 * two column names of up to 200 characters. All of these fields are required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Log.Model
{
    [Table("OrderTemplate", Schema = "Log")]
    public class OrderTemplate  
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int OrderTemplateId { get; set; }
        [Required]
        public int TemplateId { get; set; }
        [Required]
        public int OrderNumber { get; set; }
        [Required]
        public int EntityTypeId { get; set; }
        [Required]
        [MaxLength(200)]
        public string EntityTypeColumnNameValue { get; set; }
        [Required]
        [MaxLength(200)]
        public string EntityTypeFilterByColumnName { get; set; }
    }
}
