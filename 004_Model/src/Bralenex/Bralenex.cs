/*
 * Stores a Bralenex entry, with an optional title and URL, a room id, guest-login and auto-record
 * flags, a user count, and a link to another record given as an EntityId plus EntityType pair.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;


[Table("Bralenex", Schema = "Bralenex")]
public class Bralenex : BaseModel
{
    [Key]
    public int BralenexId { get; set; }
    public string? Title { get; set; }
    public string? Url { get; set; }
    public int RoomId { get; set; }
    public bool IsAllowedToGuestLogin { get; set; }
    public bool IsAutoRecord { get; set; }
    public int UserCount { get; set; }
    public int EntityId { get; set; }
    public int EntityType { get; set; }
}
