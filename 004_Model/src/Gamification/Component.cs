/*
 * Maps the Gamification.Component table: a title, an int Module code, an active flag, a BranchId
 * and two optional point ints.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Gamification;

[Table("Component", Schema = "Gamification")]
public class Component : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int ComponentId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Title { get; set; }
            /// <summary>
            /// Both point fields are nullable; the class does not require Point to stay at or below
            /// MaxPoint.
            /// </summary>
            public int? Point { get; set; }
            public int? MaxPoint { get; set; }
            public int Module { get; set; }
            public bool IsActive { get; set; }
            public int BranchId { get; set; }
 #endregion

 #endregion
    }
