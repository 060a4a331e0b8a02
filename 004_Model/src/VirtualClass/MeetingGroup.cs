/*
 * Titled group of meetings belonging to a presented lesson through PresentedLessonId.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.VirtualClass;

[Table("MeetingGroup", Schema = "VirtualClass")]
public class MeetingGroup : BaseModel
{
    public int MeetingGroupId { get; set; }

    public string Title { get; set; }

    public int PresentedLessonId { get; set; }
}
