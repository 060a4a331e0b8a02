/*
 * Names a city and links it to its province through ProvinceId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("City", Schema = "Basic")]
public class City : BaseModel
{
    public int CityId { get; set; }
    public string Title { get; set; }
    public int ProvinceId { get; set; }

}
