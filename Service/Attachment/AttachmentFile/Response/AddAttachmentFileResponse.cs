using Framework.Base;

namespace Service.Attachment.AttachmentFile.Response;

/// <summary>
/// The new file's id; the caller fills in its name, extension, size and CDN address.
/// </summary>
public class AddAttachmentFileResponse : BaseResponse
{
    public int AttachmentFileId { get; set; }
    public string FileName { get; set; }
    public string Extension { get; set; }
    public long FileSize { get; set; }
    public string Url { get; set; }
}
