/*
 * Records an agent by its integer system type, with the date and time of its last activity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("Agent", Schema = "Basic")]
public class Agent : BaseModel
{
    [Key]
    public int AgentId { get; set; }
    public int SystemType { get; set; }
    public DateTime LastActivityDate { get; set; }

}
