/*
 * One destination and mime type pair read back from the validation query.
 */
using Framework.Enums;
namespace Data.Attachment.AttachmentMimeTypeValidation.Dto;

public class GetAllByMimeType
{
    public EnumDestinationAttachment Destination{ get; set; }
    public string MimeType{ get; set; }
}
