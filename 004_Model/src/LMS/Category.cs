/*
 * Maps LMS.Category rows: a title with an optional Url, Color and Image, an OrderId, a BranchId
 * and a nullable ParentId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(Category), Schema = "LMS")]
public class Category : BaseModel
{
    [Key]
    public int CategoryId { get; set; }
    public string Title { get; set; }
    public string? Url { get; set; }
    public string? Color { get; set; }
    public string? Image { get; set; }
    /// <summary>
    /// OrderId is a required int, unlike the nullable OrderIndex on Branch.
    /// </summary>
    public int OrderId { get; set; }
    public int BranchId { get; set; }
    public int? ParentId { get; set; }
}
