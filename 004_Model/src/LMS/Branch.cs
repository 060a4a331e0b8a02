/*
 * Maps each row of the Branch table in the LMS schema to this class. The table name comes from
 * nameof, so renaming the class also changes the mapped table name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(Branch), Schema = "LMS")]
public class Branch : BaseModel
{
    public int BranchId { get; set; }
    public string BranchTitle { get; set; }
    public string? BranchCode { get; set; }
    public string? Symbol { get; set; }
    public int? OrderIndex { get; set; }
    public string? BranchPath { get; set; }
    public int? ParentId { get; set; }
    public string? AdminSymbol { get; set; }
}
