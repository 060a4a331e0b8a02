/*
 * Maps the LMS.TakeCoursePrerequisite table, pairing a TakeCourseId, matching TakeCourse's key by
 * name and type, with a PresentedLessonId under its own key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LMS;

[Table("TakeCoursePrerequisite", Schema = "LMS")]
public class TakeCoursePrerequisite : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int TakeCoursePrerequisiteId { get; set; }


    #endregion
    #region *** Primary Props ***
    public int PresentedLessonId { get; set; }
    public int TakeCourseId { get; set; }
    #endregion

    #endregion
}
