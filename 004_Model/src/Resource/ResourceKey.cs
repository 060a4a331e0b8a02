/*
 * Resource key string identified by a Guid, with the inherited timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Resource;

[Table("ResourceKey", Schema = "Resource")]
public class ResourceKey : BaseModel
{
    public Guid ResourceKeyId { get; set; }
    public string Key { get; set; }
}
