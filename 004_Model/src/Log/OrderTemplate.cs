/*
 * Maps Log.OrderTemplate rows, each tying a TemplateId to an EntityTypeId at an OrderNumber. Each
 * row also holds two required column names of up to 200 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Log;

[Table(nameof(OrderTemplate), Schema = "Log")]
public class OrderTemplate
{
    [Key]
    public int OrderTemplateId { get; set; }

    /// <summary>
    /// [Required] on an int adds no real check, since an int is never null. It still marks the
    /// column as required.
    /// </summary>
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
