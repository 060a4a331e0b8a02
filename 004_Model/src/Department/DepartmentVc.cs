/*
 * Holds one department's virtual class settings: a base URL, an admin username and password, a
 * folder name, capacity limits, and an optional storage amount.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("DepartmentVc", Schema = "Department")]
public class DepartmentVc : BaseModel
{
    public int DepartmentVcId { get; set; }
    public int DepartmentId { get; set; }
    public string? VirtualClassBaseUrl { get; set; }
    public string? VirtualClassAdminUsername { get; set; }
    public string? VirtualClassAdminPassword { get; set; }
    public string? VirtualClassFolderName { get; set; }
    public int? VirtualClassMaximumConcurrentUser { get; set; }
    /// <summary>
    /// Unlike the int concurrent-user limit above, capacity is a string, so callers must parse it
    /// before comparing.
    /// </summary>
    public string? VirtualClassMaximumCapacity { get; set; }
    public int? AdobeConnectStorage { get; set; }
}
