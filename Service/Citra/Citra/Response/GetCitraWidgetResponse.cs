using Data.Bralenex.Bralenex.Dto;
using Framework.Base;

namespace Service.Citra.Citra.Response;

public class GetCitraWidgetResponse : BaseResponse
{
    public List<BralenexWidgetItemDto> Items { get; set; }
}
