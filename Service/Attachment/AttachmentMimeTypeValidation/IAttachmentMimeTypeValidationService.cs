using Service.Attachment.AttachmentMimeTypeValidation.Request;
using Service.Attachment.AttachmentMimeTypeValidation.Response;

namespace Service.Attachment.AttachmentMimeTypeValidation;

public interface IAttachmentMimeTypeValidationService
{
    /// <summary>
    /// The file types (MIME types) the branch allows, each with the destination it is allowed for.
    /// </summary>
    GetAllAttachmentMimeTypeValidationResponse GetAllAttachmentMimeTypeValidation(GetAllAttachmentMimeTypeValidationRequest request);
}
