using Data.Project.ProjectAnswer.Dto;
using Framework.Base;
using Service.Attachment.AttachmentFile.Dto;

namespace Service.Project.Project.Response;

public class GetProjectResponse : BaseResponse
{
    /// <summary>
    /// The project; its Answer is empty until it may be seen.
    /// </summary>
    public Model.Project.Project Project { get; set; }
    public List<AttachmentFileItem> Files { get; set; }
    /// <summary>
    /// The user's last answer with its feedback and score; null when he has sent none.
    /// </summary>
    public ProjectAnswerDto UserAnswer { get; set; }
}
