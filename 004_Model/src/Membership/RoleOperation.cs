/*
 * Maps Membership.RoleOperation pairs of RoleId and OperationId, without BaseModel and without a
 * key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(RoleOperation), Schema = "Membership")]
public class RoleOperation
{
    public int RoleId { get; set; }
    public int OperationId { get; set; }
}
