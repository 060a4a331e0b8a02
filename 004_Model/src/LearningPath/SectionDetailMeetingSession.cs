/*
 * Maps the LearningPath.SectionDetailMeetingSession table: a session with an int Duration and a
 * start date, tied to a SectionDetailMeetingId and a MeetingId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Model.LearningPath;

[Table("SectionDetailMeetingSession", Schema = "LearningPath")]
public class SectionDetailMeetingSession : BaseModel
{
    #region Properties

    #region *** Primary Keys ***

    public int SectionDetailMeetingSessionId { get; set; }

    #endregion

    #region *** Primary Props ***

    public int Duration { get; set; }
    public int SectionDetailMeetingId { get; set; }
    public int MeetingId { get; set; }
    /// <summary>
    /// Non-nullable, so every session object carries a start date.
    /// </summary>
    public DateTime StartDate { get; set; }

    #endregion

    #endregion
}
