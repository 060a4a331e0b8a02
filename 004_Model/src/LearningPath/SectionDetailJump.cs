/*
 * Maps the LearningPath.SectionDetailJump table, recording an enabled flag and the creating user's
 * id for a SectionDetailId and UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailJump", Schema = "LearningPath")]
public class SectionDetailJump : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            /// <summary>
            /// No Key attribute; UserEntranceStatus carries this id by name.
            /// </summary>
            public int SectionDetailJumpId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int SectionDetailId { get; set; }
            public bool IsEnabled { get; set; }
            public int UserId { get; set; }
            public int CreatorUserId { get; set; }
 #endregion

 #endregion
    }
