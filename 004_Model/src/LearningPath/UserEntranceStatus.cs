/*
 * Maps the LearningPath.UserEntranceStatus table, recording a SectionDetailId and a UserId with an
 * optional SectionDetailJumpId matching SectionDetailJump's id by name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Model.LearningPath;

[Table("UserEntranceStatus", Schema = "LearningPath")]
public class UserEntranceStatus : BaseModel
{
    #region Properties

    #region *** Primary Keys ***

    [Key]
    public int UserEntranceStatusId { get; set; }

    #endregion

    #region *** Primary Props ***

    public int SectionDetailId { get; set; }
    public int UserId { get; set; }
    /// <summary>
    /// Nullable, so a row can be stored with no jump id at all.
    /// </summary>
    public int? SectionDetailJumpId { get; set; }

    #endregion

    #endregion
}
