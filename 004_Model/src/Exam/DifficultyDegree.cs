/*
 * Maps the Exam.DifficultyDegree table, pairing an int id with a title string.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Reflection.Metadata;

namespace Model.Exam;

[Table("DifficultyDegree", Schema = "Exam")]
public class DifficultyDegree : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
            /// <summary>
            /// Has no Key attribute, so the key is set by mapping convention or configuration.
            /// </summary>
            public int DifficultyDegreeId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string DifficultyDegreeTitle { get; set; }
 #endregion

 #endregion
    }
