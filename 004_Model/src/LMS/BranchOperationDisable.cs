/*
 * Maps LMS.BranchOperationDisable rows, each pairing a BranchId with an OperationId and an int
 * status type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(BranchOperationDisable), Schema = "LMS")]
public class BranchOperationDisable : BaseModel
{
    /// <summary>
    /// Primary key, set explicitly with [Key].
    /// </summary>
    [Key]
    public int BranchOperationDisableId { get; set; }
    public int BranchId { get; set; }
    public int OperationId { get; set; }
    public int BranchOperationStatusType { get; set; }
}
