/*
 * Maps Log.EntityType rows: a title of up to 1000 characters with an optional description, table
 * name and Parent.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Log;

[Table(nameof(EntityType), Schema = "Log")]
public class EntityType
{
    [Key]
    public int EntityTypeId { get; set; }

    [MaxLength(1000)]
    public string Title { get; set; }

    /// <summary>
    /// The parameterless MaxLength asks for the largest length the database allows.
    /// </summary>
    [MaxLength()]
    public string? Description { get; set; }
    public int? Parent { get; set; }

    [MaxLength(100)]
    public string? TableName { get; set; }
    public int? SystemTypeId { get; set; }
}
