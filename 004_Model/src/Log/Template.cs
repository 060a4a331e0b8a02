/*
 * Maps Log.Template rows: a required Title and a TemplateFormat, each limited to 1000 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Log;

[Table(nameof(Template), Schema = "Log")]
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
