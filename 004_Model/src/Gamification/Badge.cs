/*
 * Maps the Gamification.Badge table: a title, an image string, a BranchId and an int
 * RequiredPoint.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Gamification;

[Table("Badge", Schema = "Gamification")]
public class Badge : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int BadgeId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Title { get; set; }
            /// <summary>
            /// A non-nullable whole number, so every badge has a value, 0 on a new object.
            /// </summary>
            public int RequiredPoint { get; set; }
            public int BranchId { get; set; }
            public string Image { get; set; }
 #endregion

 #endregion
    }
