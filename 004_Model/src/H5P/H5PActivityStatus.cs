/*
 * Maps the H5P.H5PActivityStatus table; each row joins an H5PId and a UserId with a viewed flag
 * and an int Status.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.H5P;

[Table("H5PActivityStatus", Schema = "H5P")]

public class H5PActivityStatus : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int H5PActivityStatusId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int H5PId { get; set; }
            public int UserId { get; set; }
            public bool IsViewed { get; set; }
            /// <summary>
            /// Plain int; the class sets no allowed range.
            /// </summary>
            public int Status { get; set; }
 #endregion

 #endregion
    }
