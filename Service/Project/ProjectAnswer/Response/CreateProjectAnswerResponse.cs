using Framework.Base;

namespace Service.Project.ProjectAnswer.Response;

public class CreateProjectAnswerResponse : BaseResponse
{
    public int ProjectAnswerId { get; set; }
}
