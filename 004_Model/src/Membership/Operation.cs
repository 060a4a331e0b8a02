/*
 * Maps Membership.Operation rows: a Title, a Description and a ModuleId under the [Key]
 * OperationId, which RoleOperation pairs with a RoleId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(Operation), Schema = "Membership")]
public class Operation : BaseModel
{
    [Key]
    public int OperationId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public int ModuleId { get; set; }
}
