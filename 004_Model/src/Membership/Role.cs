/*
 * Maps Membership.Role rows per BranchId. IsTeacher and IsStudent are separate flags, so a role
 * can have both set or neither.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(Role), Schema = "Membership")]
public class Role : BaseModel
{
    [Key]
    public int RoleId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int BranchId { get; set; }
    public bool IsTeacher { get; set; }
    public bool IsStudent { get; set; }
}
