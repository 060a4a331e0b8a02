/*
 * Links a PostId to an AttachmentFileId in Forum.PostAttachmentFile, with no Key attribute and no
 * BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("PostAttachmentFile", Schema = "Forum")]
public class PostAttachmentFile
    {
#region Properties

 #region *** Primary Keys ***
                            public int PostId { get; set; }
            public int AttachmentFileId { get; set; }
 #endregion

 #endregion
    }
