/*
 * Maps the H5P.H5PScore table, holding a non-nullable float Score for an H5PId and UserId pair
 * under an int key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.H5P;

[Table("H5PScore", Schema = "H5P")]
public class H5PScore : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int H5PScoreId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int H5PId { get; set; }
            public int UserId { get; set; }
            public float Score { get; set; }
 #endregion

 #endregion
    }
