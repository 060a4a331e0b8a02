/*
 * Maps the LMS.UserTakeCourse table, pairing a UserId with a TakeCourseId matching TakeCourse's
 * key by name and type, under its own key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LMS;

[Table("UserTakeCourse", Schema = "LMS")]
public class UserTakeCourse : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int UserTakeCourseId { get; set; }
    #endregion
    #region *** Primary Props ***
    public int UserId { get; set; }
    public int TakeCourseId { get; set; }

    #endregion

    #endregion
}
