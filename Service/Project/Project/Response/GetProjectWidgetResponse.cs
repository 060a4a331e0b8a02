using Data.Project.Project.Dtos;
using Framework.Base;

namespace Service.Project.Project.Response;

public class GetProjectWidgetResponse : BaseResponse
{
    public List<GetProjectWidgetDto> Items { get; set; }
}
