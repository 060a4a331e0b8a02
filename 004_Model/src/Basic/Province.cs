/*
 * Names a province; City rows point here through ProvinceId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("Province", Schema = "Basic")]
public class Province : BaseModel
{
    public int ProvinceId { get; set; }
    public string Title { get; set; }
}
