using Framework.Base;

namespace Service.Attachment.AttachmentFile.Request;

/// <summary>
/// The file to delete and the record it is attached to (AttachmentController.DeleteFile's body).
/// </summary>
public class DeleteAttachmentFileRequest : BaseServiceRequest
{
    public DeleteAttachmentFileRequest()
    {
    }

    public DeleteAttachmentFileRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int AttachmentFileId { get; set; }
    public int ParentEntityTypeId { get; set; }
    public int ParentEntityId { get; set; }
    public int EntityTypeId { get; set; }
}
