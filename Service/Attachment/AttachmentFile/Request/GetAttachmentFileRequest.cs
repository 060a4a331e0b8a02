/*
 * Carries the id of the file row to read; the user and branch come from the base request.
 */
using Framework.Base;

namespace Service.Attachment.AttachmentFile.Request;

public class GetAttachmentFileRequest : BaseServiceRequest
{
    public GetAttachmentFileRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int AttachmentFileId { get; set; }
}
