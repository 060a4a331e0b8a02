/*
 * Response carrying one attachment file model beside the base response's message.
 */
using Framework.Base;

namespace Service.Attachment.AttachmentFile.Response;

public class GetAttachmentFileResponse : BaseResponse
{
    public Model.Attachment.AttachmentFile AttachmentFile { get; set; }
}
