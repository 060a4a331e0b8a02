using Data.Project.Project.Dtos;
using Framework.Base;

namespace Service.Project.Project.Response;

public class GetProjectListResponse : BaseResponse
{
    public List<ProjectListDto> Items { get; set; }
}
