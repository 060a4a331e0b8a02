/*
 * Links a SectionDetailId to an AttachmentFileId in LearningPath.SectionDetailAttachmentFile, with
 * no Key attribute and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailAttachmentFile", Schema = "LearningPath")]
public class SectionDetailAttachmentFile
    {
#region Properties

 #region *** Primary Keys ***
                            public int SectionDetailId { get; set; }
            public int AttachmentFileId { get; set; }
 #endregion

 #endregion
    }
