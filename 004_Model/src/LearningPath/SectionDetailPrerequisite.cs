/*
 * Maps the LearningPath.SectionDetailPrerequisite table, pairing a SectionDetailId with a
 * RequiredSectionDetailId; both are plain ints, and the class places no constraint between them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailPrerequisite", Schema = "LearningPath")]
public class SectionDetailPrerequisite : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int SectionDetailPrerequisiteId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int SectionDetailId { get; set; }
            public int RequiredSectionDetailId { get; set; }
 #endregion

 #endregion
    }
