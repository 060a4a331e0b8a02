/*
 * Maps Membership.RoleOperationTemplate rows. It holds the same RoleId and OperationId pair as
 * RoleOperation, but has its own id and derives from BaseModel.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(RoleOperationTemplate), Schema = "Membership")]
public class RoleOperationTemplate : BaseModel
{
    public int RoleOperationTemplateId { get; set; }
    public int RoleId { get; set; }
    public int OperationId { get; set; }
}
