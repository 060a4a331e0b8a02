/*
 * Text value for a resource key, linked through the ResourceKeyId Guid and scoped by branch and
 * language ids.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Resource;

[Table("ResourceValue", Schema = "Resource")]
public class ResourceValue:BaseModel
{
    public Guid ResourceValueId { get; set; }

    public string Value { get; set; }

    public Guid ResourceKeyId { get; set; }

    public int BranchId { get; set; }

    public int LanguageId { get; set; }
}
