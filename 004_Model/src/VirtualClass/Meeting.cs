/*
 * Virtual class meeting with a title, description and URL, a string PrincipalId, an integer
 * capacity and a language, grouped under a meeting group through MeetingGroupId.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.VirtualClass;

[Table("Meeting", Schema = "VirtualClass")]
public class Meeting : BaseModel
{
    public int MeetingId { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public string Url { get; set; }

    public string PrincipalId { get; set; }

    public int Capacity { get; set; }
    public string Language { get; set; }
    public int MeetingGroupId { get; set; }
}
