/*
 * Request for a branch's MIME-type validation list; it holds only the copied base request.
 */
using Framework.Base;

namespace Service.Attachment.AttachmentMimeTypeValidation.Request;

public class GetAllAttachmentMimeTypeValidationRequest : BaseServiceRequest
{
    public GetAllAttachmentMimeTypeValidationRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
