/*
 * Response with the content DTO, which ContentService leaves null unless the status is Success.
 */
using Data.Attachment.Content.Dtos;
using Framework.Base;

namespace Service.Attachment.Content.Response;

public class GetContentResponse : BaseResponse
{
    public GetContentDto Content { get; set; }
}
