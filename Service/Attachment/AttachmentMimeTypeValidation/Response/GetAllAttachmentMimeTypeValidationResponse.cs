using Data.Attachment.AttachmentMimeTypeValidation.Dto;
using Framework.Base;

namespace Service.Attachment.AttachmentMimeTypeValidation.Response;

public class GetAllAttachmentMimeTypeValidationResponse : BaseResponse
{
    public List<GetAllByMimeType> Items { get; set; }
}
