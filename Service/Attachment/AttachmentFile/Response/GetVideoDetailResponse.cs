/*
 * Response carrying the video detail DTO beside the base response's message.
 */
using Data.Attachment.AttachmentFile.Dto;
using Framework.Base;

namespace Service.Attachment.AttachmentFile.Response;

public class GetVideoDetailResponse : BaseResponse
{
    public GetVideoDetailDto VideoDetail { get; set; }
}
