/*
 * Setting definition with a name, a title and a description. Setting rows and categories refer to
 * it through DefinitionId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Setting;

[Table("Definition", Schema = "Setting")]
public class Definition : BaseModel
{
    public int DefinitionId { get; set; }

    public string Description { get; set; }

    public string DefinitionName { get; set; }

    public string DefinitionTitle { get; set; }
}
