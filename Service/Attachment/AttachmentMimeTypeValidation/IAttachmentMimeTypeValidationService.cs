using Data.Attachment.AttachmentMimeTypeValidation.Dto;
using Service.Attachment.AttachmentMimeTypeValidation.Request;

namespace Service.Attachment.AttachmentMimeTypeValidation;

public interface IAttachmentMimeTypeValidationService
{
    /// <summary>
    /// The file types (MIME types) the branch allows, each with the destination it is allowed for.
    /// </summary>
    ListResponse<GetAllByMimeType> GetAllAttachmentMimeTypeValidation(GetAllAttachmentMimeTypeValidationRequest request);
}
