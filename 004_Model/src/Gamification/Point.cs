/*
 * Maps the Gamification.Point table, recording an int TakenPoint for a UserId against a
 * ComponentId matching Component's key by name and type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Gamification;

[Table("Point", Schema = "Gamification")]
public class Point : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int PointId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int ComponentId { get; set; }
            public int UserId { get; set; }
            public int TakenPoint { get; set; }
 #endregion

 #endregion
    }
