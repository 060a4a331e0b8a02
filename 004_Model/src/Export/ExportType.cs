/*
 * Maps an ExportType row of the Export schema: an id and a title.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Export;

[Table("ExportType", Schema = "Export")]
public class ExportType : BaseModel
{
    public int ExportTypeId { get; set; }
    public string Title { get; set; }
}
