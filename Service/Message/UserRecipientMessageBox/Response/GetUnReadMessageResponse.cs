using Data.Message.UserRecipientMessageBox.Dtos;
using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Response;

public class GetUnReadMessageResponse : BaseResponse
{
    public List<GetUnReadMessageItemDto> Items { get; set; }
}
