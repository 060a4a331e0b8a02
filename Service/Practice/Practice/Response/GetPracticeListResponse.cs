using Data.Practice.Practice.Dtos;
using Framework.Base;

namespace Service.Practice.Practice.Response;

public class GetPracticeListResponse : BaseResponse
{
    public List<PracticeWidgetDto> Items { get; set; }
}
