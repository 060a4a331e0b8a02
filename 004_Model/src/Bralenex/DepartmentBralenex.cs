/*
 * Maps a DepartmentBralenex row of the Bralenex schema: a user name, a password and a ServiceUrl,
 * stored against one DepartmentId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;

[Table("DepartmentBralenex", Schema = "Bralenex")]
public class DepartmentBralenex : BaseModel
{
    public int DepartmentBralenexId { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string ServiceUrl { get; set; }
    public int DepartmentId { get; set; }
}
