/*
 * Carries the file record that is passed as is to the repository's Add.
 */
using Framework.Base;

namespace Service.Attachment.AttachmentFile.Request;

public class AddAttachmentFileRequest : BaseServiceRequest
{
    public AddAttachmentFileRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public Model.Attachment.AttachmentFile AttachmentFile { get; set; }
}
